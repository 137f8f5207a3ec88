/*
 * Looks up a member group's discount or name, or lists all group IDs and names ordered by ID.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 会员组，GroupStatic：2 直营店，3 代理商
	/// </summary>
	public class UserGroup
	{
		public int GetUserGroupDis(int id)
		{
			object o = DbHelper.GetValue("SELECT GroupDis FROM UserGroup WHERE ID=@p0", id);
			// A missing group falls back to 100, the same default that Products.GetCatalogDis
			// uses.
			return o == null ? 100 : Convert.ToInt32(o);
		}

		public string GetUserGroupName(int id)
		{
			object o = DbHelper.GetValue("SELECT GroupName FROM UserGroup WHERE ID=@p0", id);
			return o == null ? "" : o.ToString();
		}

		public DataTable GetUserGroupList()
		{
			return DbHelper.GetTable("SELECT ID, GroupName FROM UserGroup ORDER BY ID");
		}
	}
}
