/*
 * Fetches a single page by ID, lists page IDs and names for a group, and looks up a page's name.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 单页面，分组为 0 时取全部
	/// </summary>
	public class SinglePage
	{
		public DataTable GetSingleInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM SinglePage WHERE ID=@p0", id);
		}

		public DataTable GetSingleList(int groupId)
		{
			return DbHelper.GetTable("SELECT ID, SingleName FROM SinglePage WHERE (@p0=0 OR GroupID=@p0) ORDER BY ID", groupId);
		}

		public string GetSingleName(string id)
		{
			// The string id goes through Convert.ToInt32, so non-numeric text throws a
			// FormatException.
			object o = DbHelper.GetValue("SELECT SingleName FROM SinglePage WHERE ID=@p0", Convert.ToInt32(id));
			return o == null ? "" : o.ToString();
		}
	}
}
