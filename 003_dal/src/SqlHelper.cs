using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace dal
{
    /// <summary>
    /// OleDb 数据库操作：每次调用一个连接，出错时抛出
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 执行语句，返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                return PrepareCommand(conn, null, cmdText, commandParameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句，返回受影响的总行数
        /// </summary>
        public static int BathExecuteNonQuery(string connectionString, CommandType cmdType, List<string> sqlList, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    int count = 0;
                    foreach (string sql in sqlList)
                    {
                        count += PrepareCommand(conn, trans, sql, commandParameters).ExecuteNonQuery();
                    }
                    trans.Commit();
                    return count;
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                conn.Open();
                return PrepareCommand(conn, null, cmdText, commandParameters).ExecuteScalar();
            }
        }

        /// <summary>
        /// 返回打开的 Reader，关闭 Reader 时关闭连接
        /// </summary>
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbConnection conn = new OleDbConnection(connectionString);
            try
            {
                conn.Open();
                return PrepareCommand(conn, null, cmdText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        private static OleDbCommand PrepareCommand(OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] commandParameters)
        {
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.Transaction = trans;
            if (commandParameters != null)
            {
                cmd.Parameters.AddRange(commandParameters);
            }
            return cmd;
        }
    }
}
