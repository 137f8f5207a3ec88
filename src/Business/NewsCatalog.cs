/*
 * Looks up news categories, either the direct children of a parent ID in ID order or a single
 * category by ID.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 新闻类别
	/// </summary>
	public class NewsCatalog
	{
		public DataTable GetCatalogTable(int parentId)
		{
			return DbHelper.GetTable("SELECT ID, CatalogName, ParentID FROM NewsCatalog WHERE ParentID=@p0 ORDER BY ID", parentId);
		}

		public DataTable GetCatalogDT(int id)
		{
			return DbHelper.GetTable("SELECT * FROM NewsCatalog WHERE ID=@p0", id);
		}
	}
}
