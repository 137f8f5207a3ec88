/*
 * Queries the ProductCatalog table for child categories, optionally limited to one SType, and for
 * a category's name.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 商品类别，SType：1 产品，0 业务
	/// </summary>
	public class ProductCatalog
	{
		public DataTable GetCatalogTable(int parentId)
		{
			return DbHelper.GetTable("SELECT * FROM ProductCatalog WHERE ParentID=@p0 ORDER BY ID", parentId);
		}

		public DataTable GetCatalogTable(int parentId, short sType)
		{
			return DbHelper.GetTable("SELECT * FROM ProductCatalog WHERE ParentID=@p0 AND SType=@p1 ORDER BY ID", parentId, sType);
		}

		/// <summary>
		/// 该类别下的子类别
		/// </summary>
		public DataTable GetCatalogParentTable(int catalogId, short sType)
		{
			// Runs the same query as GetCatalogTable, with catalogId used as the parent ID.
			return GetCatalogTable(catalogId, sType);
		}

		public string GetCatalogName(int id)
		{
			object o = DbHelper.GetValue("SELECT CatalogName FROM ProductCatalog WHERE ID=@p0", id);
			// A missing category gives an empty string.
			return o == null ? "" : o.ToString();
		}
	}
}
