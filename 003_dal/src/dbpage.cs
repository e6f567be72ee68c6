/*
 * Runs Top-based paged queries against any table with an Id column and packages the results in a
 * DataPageModel. Both methods clamp the page number and size, default the sort to Id DESC, run a
 * COUNT query and then open a reader over one page. The open reader is handed back in
 * DataPageModel.Reader, so the caller must read and dispose it. SelectPage skips earlier rows with
 * Id Not In a Top subquery. SelectPage2 instead keeps rows whose Id is below the smallest skipped
 * Id, and accepts ? parameters, supplying them twice when the condition appears twice.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using model;

namespace dal
{
    public class DBPage
    {
        public static DataPageModel SelectPage(string constr, string tableName, string condition, string orderColumn, string order, int pageSize, int pageNum)
        {
            try
            {
                // A page number below 1 becomes 1, and a page size outside 1 to 500 becomes 500.
                // minRecord counts the rows on earlier pages: page 3 with size 20 gives 40.
                if (pageNum < 1)
                {
                    pageNum = 1;
                }
                if (pageSize > 500 || pageSize < 1)
                {
                    pageSize = 500;
                }
                int minRecord = (pageNum - 1) * pageSize;
                int recordCount = 0;
                int pageCount = 0;
                // orderColumn and order are placed into the SQL text as given; empty values
                // default to "Id DESC".
                if (string.IsNullOrEmpty(orderColumn))
                {
                    orderColumn = "Id";
                }
                if (string.IsNullOrEmpty(order))
                {
                    order = "DESC";
                }
                string columns = string.Format("{0} {1}", orderColumn, order);

                #region
                string countSql = "";//统计记录数
                string querySql = "";
                object obj;
                OleDbDataReader reader;
                DataPageModel dp;
                if (string.IsNullOrEmpty(condition))
                {
                    countSql = string.Format("Select COUNT(*)  From {0}", tableName);
                    querySql = string.Format("Select Top {0} * From {1} Where Id Not In(Select Top {2} Id From {3} Order By {4}) Order By {5}", pageSize, tableName, minRecord, tableName, columns, columns);
                }
                else
                {
                    countSql = string.Format("Select COUNT(*) From {0} Where  {1}", tableName, condition);
                    querySql = string.Format("Select Top {0} * From {1} Where Id Not In(Select Top {2} Id From {3} Where {4} Order By {5}) And {6} Order By {7}", pageSize, tableName, minRecord, tableName, condition, columns, condition, columns);
                }
                // Page 1 has nothing to skip, so the Not In query built above is replaced by a
                // plain Top query.
                if (pageNum == 1 && !string.IsNullOrEmpty(condition))
                {
                    querySql = string.Format("Select Top {0} * From {1} Where {2} Order By {3}", pageSize, tableName, condition, columns);
                }
                else if (pageNum == 1 && string.IsNullOrEmpty(condition))
                {
                    querySql = string.Format("Select Top {0} * From {1}  Order By {2}", pageSize, tableName, columns);
                }
                Console.WriteLine(countSql);
                Console.WriteLine(querySql);
                obj = SqlHelper.ExecuteScalar(constr, System.Data.CommandType.Text, countSql);
                recordCount = Convert.ToInt32(obj);
                // Rounds up: 41 records at size 20 gives 3 pages, and 0 records gives 0 pages.
                pageCount = (int)Math.Ceiling(recordCount * 1.0 / pageSize);
                // The reader is opened after the count and left open inside the result for the
                // caller.
                reader = SqlHelper.ExecuteReader(constr, System.Data.CommandType.Text, querySql);

                dp = new DataPageModel();
                dp.Condition = condition;
                dp.Reader = reader;
                dp.PageCount = pageCount;
                dp.PageNum = pageNum;
                dp.PageSize = pageSize;
                dp.Order = order;
                dp.RecordCount = recordCount;
                dp.OrderColumn = orderColumn;
                #endregion
                return dp;
            }
            catch (Exception)
            {
            }
            // Reached on any exception, including a failing count or page query.
            return null;
        }

        /// <summary>
        /// 分页方法
        /// </summary>
        /// <param name="constr">链接字符串</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">查询条件</param>
        /// <param name="orderColumn">排序的字段,将id主键做排序字段，根据主键排序，将Where条件带到SQL子查询中，使用Top关键字</param>
        /// <param name="order">排序规则,比如 DESC</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="pageNum">第几页，从1开始</param>
        /// <returns></returns>
        public static DataPageModel SelectPage2(string constr, string tableName, string condition, string orderColumn, string order, int pageSize, int pageNum, params OleDbParameter[] parms)
        {
            try
            {
                // The same clamping as SelectPage: page below 1 becomes 1, size outside 1 to 500
                // becomes 500.
                if (pageNum < 1)
                {
                    pageNum = 1;
                }
                if (pageSize > 500 || pageSize < 1)
                {
                    pageSize = 500;
                }
                int minRecord = (pageNum - 1) * pageSize;
                int recordCount = 0;
                int pageCount = 0;
                if (string.IsNullOrEmpty(orderColumn))
                {
                    orderColumn = "Id";
                }
                if (string.IsNullOrEmpty(order))
                {
                    order = "DESC";
                }
                string columns = string.Format("{0} {1}", orderColumn, order);
                #region
                string countSql = "";//统计记录数
                string querySql = "";
                object obj;
                OleDbDataReader reader;
                DataPageModel dp;
                if (string.IsNullOrEmpty(condition))
                {
                    countSql = string.Format("Select COUNT(*)  From {0}", tableName);
                    // The page is selected by Id value. Example with Ids 100 down to 1, size 20,
                    // page 3: the subquery takes Ids 100 to 61, MIN gives 61, and the outer query
                    // returns the top 20 rows with Id below 61 in the requested order, which is 60
                    // to 41 under Id DESC.
                    querySql = string.Format("Select Top {0} * From {1} Where Id <(Select MIN(Id) From (Select top {2} Id From {3} order by Id Desc)  tmp) Order By {4}", pageSize, tableName, minRecord, tableName, columns);
                }
                else
                {
                    countSql = string.Format("Select COUNT(*) From {0} Where  {1}", tableName, condition);
                    // condition appears twice here, once inside the subquery and once in the outer
                    // Where, so its ? placeholders appear twice.
                    querySql = string.Format("Select Top {0} * From {1} Where Id < (Select MIN(Id) From(Select Top {2} Id From {3} Where {4} Order By {5}) tmp ) And {6} Order By {7}", pageSize, tableName, minRecord, tableName, condition, columns, condition, columns);
                }
                if (pageNum == 1 && !string.IsNullOrEmpty(condition))
                {
                    querySql = string.Format("Select Top {0} * From {1} Where {2} Order By {3}", pageSize, tableName, condition, columns);
                }
                else if (pageNum == 1 && string.IsNullOrEmpty(condition))
                {
                    querySql = string.Format("Select Top {0} * From {1}  Order By {2}", pageSize, tableName, columns);
                }
                Console.WriteLine(countSql);
                Console.WriteLine(querySql);
                // The count query contains the condition only once, so the parameters are bound
                // once.
                obj = SqlHelper.ExecuteScalar(constr, System.Data.CommandType.Text, countSql, parms);
                recordCount = Convert.ToInt32(obj);
                pageCount = (int)Math.Ceiling(recordCount * 1.0 / pageSize);
                // The page 1 query has the condition once; later pages have it twice and need the
                // doubled parameter list.
                reader = SqlHelper.ExecuteReader(constr, System.Data.CommandType.Text, querySql, pageNum == 1 ? parms : Twice(parms));


                dp = new DataPageModel();
                dp.Condition = condition;
                dp.Reader = reader;
                dp.PageCount = pageCount;
                dp.PageNum = pageNum;
                dp.PageSize = pageSize;
                dp.Order = order;
                dp.RecordCount = recordCount;
                dp.OrderColumn = orderColumn;
                #endregion
                return dp;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 第二页起条件出现两次，参数也要两份
        /// </summary>
        private static OleDbParameter[] Twice(OleDbParameter[] parms)
        {
            // The result is the original parameters followed by copies in the same order, for
            // example [a, b] becomes [a, b, a', b'], matching the subquery's placeholders and then
            // the outer query's. Each copy carries only the name and value, not other settings
            // such as OleDbType.
            List<OleDbParameter> list = new List<OleDbParameter>(parms);
            foreach (OleDbParameter p in parms)
            {
                list.Add(new OleDbParameter(p.ParameterName, p.Value));
            }
            return list.ToArray();
        }
    }
}
