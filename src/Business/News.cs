/*
 * Reads news rows and increments read counts through DbHelper. Category filters use the form
 * (@p0=0 OR CatalogID=@p0), so category 0 matches every row. Listings sort newest first, with ID
 * DESC breaking ties so that paging order is stable. GetNewsInfoCount and GetNewsList share the
 * same filter, so a page count computed from one fits the other.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 新闻，类别为 0 时取全部类别
	/// </summary>
	public class News
	{
		public DataTable GetNewsInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM News WHERE ID=@p0", id);
		}

		/// <summary>
		/// 该类别最新一条新闻的ID，没有时为 0
		/// </summary>
		public int GetTopNewsID(string catalogId)
		{
			// The string id is converted to int first. When no row matches, ExecuteScalar yields
			// null and the method returns 0.
			object o = DbHelper.GetValue("SELECT ID FROM News WHERE (@p0=0 OR CatalogID=@p0) ORDER BY CreateTime DESC, ID DESC LIMIT 1", Convert.ToInt32(catalogId));
			return o == null ? 0 : Convert.ToInt32(o);
		}

		public int UpdateNewsReadCount(int id)
		{
			return DbHelper.Execute("UPDATE News SET ReadCount=ReadCount+1 WHERE ID=@p0", id);
		}

		/// <summary>
		/// 最新的 count 条新闻
		/// </summary>
		public DataTable GetNewsAreaList(short catalogId, short count)
		{
			return DbHelper.GetTable("SELECT * FROM News WHERE (@p0=0 OR CatalogID=@p0) ORDER BY CreateTime DESC, ID DESC LIMIT @p1", catalogId, count);
		}

		public int GetNewsInfoCount(string keyword, int catalogId)
		{
			return Convert.ToInt32(DbHelper.GetValue("SELECT COUNT(*) FROM News WHERE NewsTitle LIKE @p0 AND (@p1=0 OR CatalogID=@p1)", "%" + keyword + "%", catalogId));
		}

		public DataTable GetNewsList(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			return DbHelper.GetTable("SELECT * FROM News WHERE NewsTitle LIKE @p0 AND (@p1=0 OR CatalogID=@p1) ORDER BY CreateTime DESC, ID DESC" + DbHelper.Page(pageIndex, pageSize), "%" + keyword + "%", catalogId);
		}

		/// <summary>
		/// 有小图的新闻
		/// </summary>
		public DataTable GetNewsListImg(int catalogId)
		{
			// Rows whose SPicPath is NULL are excluded as well, because NULL<>'' is not true in
			// SQL.
			return DbHelper.GetTable("SELECT * FROM News WHERE SPicPath<>'' AND (@p0=0 OR CatalogID=@p0) ORDER BY CreateTime DESC, ID DESC", catalogId);
		}

		/// <summary>
		/// 最新的 count 条图片新闻
		/// </summary>
		public DataTable GetNewsImgList(short catalogId, short count)
		{
			return DbHelper.GetTable("SELECT * FROM News WHERE SPicPath<>'' AND (@p0=0 OR CatalogID=@p0) ORDER BY CreateTime DESC, ID DESC LIMIT @p1", catalogId, count);
		}
	}
}
