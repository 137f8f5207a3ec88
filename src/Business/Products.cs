/*
 * Reads and counts products through DbHelper and increments their read counts. Keyword searches
 * wrap the keyword in % to match any substring of ProductName, and CatalogWhere adds the category
 * filter bound to @p1. The UIA methods keep only products with ProductFlag=1, while the UIB
 * methods keep all products. Within each suffix, the count and list methods share their WHERE
 * text, so page totals agree.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 商品
	/// </summary>
	public class Products
	{
		//类别为 0 时取全部类别，否则取该类别及其子类别
		private const string CatalogWhere = " AND (@p1=0 OR CatalogID=@p1 OR CatalogID IN (SELECT ID FROM ProductCatalog WHERE ParentID=@p1))";

		public DataTable GetProductInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM Products WHERE ID=@p0", id);
		}

		/// <summary>
		/// 按商品编号取商品
		/// </summary>
		public DataTable GetProductInfo(string productId)
		{
			return DbHelper.GetTable("SELECT * FROM Products WHERE ProductID=@p0", productId);
		}

		public string GetProductName(string productId)
		{
			object o = DbHelper.GetValue("SELECT ProductName FROM Products WHERE ProductID=@p0", productId);
			return o == null ? "" : o.ToString();
		}

		/// <summary>
		/// 类别折扣（百分比，100 为不打折）
		/// </summary>
		public int GetCatalogDis(int catalogId)
		{
			object o = DbHelper.GetValue("SELECT CatalogDis FROM ProductCatalog WHERE ID=@p0", catalogId);
			// A missing category falls back to 100.
			return o == null ? 100 : Convert.ToInt32(o);
		}

		/// <summary>
		/// 上架商品数
		/// </summary>
		public int GetProductInfoCountUIA(string keyword, int catalogId)
		{
			return Convert.ToInt32(DbHelper.GetValue("SELECT COUNT(*) FROM Products WHERE ProductFlag=1 AND ProductName LIKE @p0" + CatalogWhere, "%" + keyword + "%", catalogId));
		}

		public DataTable GetProductListUIA(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			// Only one level of subcategories is matched. For catalog 5, this returns products in
			// 5 and in categories whose ParentID is 5, but not deeper.
			return DbHelper.GetTable("SELECT * FROM Products WHERE ProductFlag=1 AND ProductName LIKE @p0" + CatalogWhere + " ORDER BY ID DESC" + DbHelper.Page(pageIndex, pageSize), "%" + keyword + "%", catalogId);
		}

		/// <summary>
		/// 全部商品数（含下架）
		/// </summary>
		public int GetProductInfoCountUIB(string keyword, int catalogId)
		{
			return Convert.ToInt32(DbHelper.GetValue("SELECT COUNT(*) FROM Products WHERE ProductName LIKE @p0" + CatalogWhere, "%" + keyword + "%", catalogId));
		}

		public DataTable GetProductListUIB(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			return DbHelper.GetTable("SELECT * FROM Products WHERE ProductName LIKE @p0" + CatalogWhere + " ORDER BY ID DESC" + DbHelper.Page(pageIndex, pageSize), "%" + keyword + "%", catalogId);
		}

		/// <summary>
		/// 上一个上架商品的ID，没有时为空
		/// </summary>
		public string GetProductPreviousInfo(int id)
		{
			// MAX over no rows gives SQL NULL, which arrives as DBNull and becomes an empty string
			// through ToString. Example: with listed IDs 3, 7 and 9, id 7 gives "3" here and "9"
			// from GetProductNextInfo, and id 9 gives "" there.
			object o = DbHelper.GetValue("SELECT MAX(ID) FROM Products WHERE ProductFlag=1 AND ID<@p0", id);
			return o == null ? "" : o.ToString();
		}

		public string GetProductNextInfo(int id)
		{
			object o = DbHelper.GetValue("SELECT MIN(ID) FROM Products WHERE ProductFlag=1 AND ID>@p0", id);
			return o == null ? "" : o.ToString();
		}

		public int UpdateProductReadCount(int id)
		{
			return DbHelper.Execute("UPDATE Products SET ReadCount=ReadCount+1 WHERE ID=@p0", id);
		}
	}
}
