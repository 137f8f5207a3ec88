/*
 * Handles member login, session and cookie setup, profile changes and registration against the
 * Users and UserGroup tables. UserLoginCheck returns the member's UserState. UserLogined then
 * stores the name in Session and in cookies, and GetUserGroupStatic later reads that Session name
 * to find the member's group. Registration looks up the name before inserting.
 */
using System;
using System.Data;
using System.Web;

namespace Business
{
	/// <summary>
	/// 会员，UserState：1 正常，2 未通过审核，3 已锁定
	/// </summary>
	public class User
	{
		/// <summary>
		/// 登录检查：1 正确，2 未通过审核，3 已锁定，0 没有该帐号或密码错误
		/// </summary>
		public int UserLoginCheck(string name, string pwd)
		{
			object o = DbHelper.GetValue("SELECT UserState FROM Users WHERE UserName=@p0 AND PassWord=@p1", name, pwd);
			return o == null ? 0 : Convert.ToInt32(o);
		}

		/// <summary>
		/// 登录后写入 Session（UserID、dis）与 Cookie（UserID、GroupID）
		/// </summary>
		public void UserLogined(string name)
		{
			// This reads the first row, so the name must exist; call it only after a successful
			// UserLoginCheck.
			DataRow row = GetUserInfo(name).Rows[0];
			HttpContext.Current.Session["UserID"] = name;
			HttpContext.Current.Session["dis"] = row["Dis"].ToString();
			HttpContext.Current.Response.Cookies["UserID"].Value = HttpUtility.UrlEncode(name);
			HttpContext.Current.Response.Cookies["GroupID"].Value = row["GroupID"].ToString();
		}

		public DataTable GetUserInfo(string name)
		{
			return DbHelper.GetTable("SELECT * FROM Users WHERE UserName=@p0", name);
		}

		/// <summary>
		/// 当前登录会员所在组的状态：2 直营店，3 代理商
		/// </summary>
		public int GetUserGroupStatic()
		{
			object name = HttpContext.Current.Session["UserID"];
			// Without a Session user, an empty name is queried. When nothing matches, the result
			// is 0.
			object o = DbHelper.GetValue("SELECT GroupStatic FROM UserGroup WHERE ID=(SELECT GroupID FROM Users WHERE UserName=@p0)", name == null ? "" : name.ToString());
			return o == null ? 0 : Convert.ToInt32(o);
		}

		public int ChangePWD(string name, string pwd)
		{
			return DbHelper.Execute("UPDATE Users SET PassWord=@p1 WHERE UserName=@p0", name, pwd);
		}

		/// <summary>
		/// 修改会员资料，成功返回 1（会员组不在此修改）
		/// </summary>
		public int UpdateUserInfo(string email, string realName, string tel, string mobile, string qq, string msn, string sex, string address, string zip, string mark, string name, string groupStatic)
		{
			// Returns the number of rows affected, which is 1 when the name matches one member.
			// The sex value must be numeric text.
			return DbHelper.Execute("UPDATE Users SET Email=@p0, RealName=@p1, Tel=@p2, Mobile=@p3, QQ=@p4, MSN=@p5, Sex=@p6, Address=@p7, Zip=@p8, Mark=@p9 WHERE UserName=@p10", email, realName, tel, mobile, qq, msn, Convert.ToInt32(sex), address, zip, mark, name);
		}

		/// <summary>
		/// 注册：用户名已存在返回 2，成功返回 1
		/// </summary>
		public int AddUserInfo(string name, string pwd, string email, string realName, int sex, string tel, string mobile, string address, string zip, string qq, string msn, string mark, int dis, string groupId)
		{
			if (GetUserInfo(name).Rows.Count > 0)
				return 2;
			// groupId is converted to int for the insert, so non-numeric text throws.
			return DbHelper.Execute("INSERT INTO Users (UserName, PassWord, Email, RealName, Sex, Tel, Mobile, Address, Zip, QQ, MSN, Mark, Dis, GroupID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)", name, pwd, email, realName, sex, tel, mobile, address, zip, qq, msn, mark, dis, Convert.ToInt32(groupId));
		}
	}
}
