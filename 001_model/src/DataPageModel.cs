/*
 * Carries one page of query results together with its paging and sorting settings. Every member is
 * a plain get/set property, so nothing here computes or checks the counts.
 */
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;

namespace model
{
	public class DataPageModel
	{
		#region 成员属性
			/// <summary>
			/// The reader is stored as given; this class neither opens nor closes it, so whoever
			/// sets it must also dispose it.
			/// </summary>
			private OleDbDataReader _reader;
		/// <summary>
		/// OleDbDataReader对象
		/// </summary>
		public OleDbDataReader Reader
		{
			get{ return _reader;}
			set { _reader = value;}
		}
			private IList _dataList;
		/// <summary>
		/// ArrayList类型的对象
		/// </summary>
		public IList DataList
		{
			get{ return _dataList;}
			set { _dataList = value;}
		}
			private int _pageNum;
		/// <summary>
		/// 当前页码
		/// </summary>
		public int PageNum
		{
			get{ return _pageNum;}
			set { _pageNum = value;}
		}
			private int _pageCount;
		/// <summary>
		/// 总页数
		/// </summary>
		public int PageCount
		{
			get{ return _pageCount;}
			set { _pageCount = value;}
		}
			private int _recordCount;
		/// <summary>
		/// 总条数
		/// </summary>
		public int RecordCount
		{
			get{ return _recordCount;}
			set { _recordCount = value;}
		}
			private int _pageSize;
		/// <summary>
		/// 一页的记录数
		/// </summary>
		public int PageSize
		{
			get{ return _pageSize;}
			set { _pageSize = value;}
		}
			/// <summary>
			/// HasNext and HasPrev are independent flags and are not derived from PageNum and
			/// PageCount. The code that fills the page must set them to match, so page 3 of 3 means
			/// HasNext is false.
			/// </summary>
			private bool _hasNext;
		public bool HasNext
		{
			get{ return _hasNext;}
			set { _hasNext = value;}
		}
			private bool hasPrev;
		public bool HasPrev
		{
			get{return hasPrev;}
			set { hasPrev = value;}
		}
			private string _orderColumn;
		/// <summary>
		/// 排序的列名
		/// </summary>
		public string OrderColumn
		{
			get{ return _orderColumn;}
			set { _orderColumn = value;}
		}
			private string _order;
		/// <summary>
		/// 排序的类型
		/// </summary>
		public string Order
		{
			get{ return _order;}
			set { _order = value;}
		}
			private string _condition;
		/// <summary>
		/// 查询的条件
		/// </summary>
		public string Condition
		{
			get{ return _condition;}
			set { _condition = value;}
		}
		#endregion 成员属性        
	}
}
