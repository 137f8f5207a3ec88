/*
 * Inserts one JoinInfo row from an applicant's contact, business and free-text details.
 */
using System;

namespace Business
{
	/// <summary>
	/// 加盟申请
	/// </summary>
	public class JoinInfo
	{
		public int AddJoinInfo(string realName, string tel1, string tel2, string email, string mobile, string address, string zip, int businessType, int openTime, int liaojie, int kanfa, string content, string city)
		{
			// Columns and arguments are listed in the same order as @p0 to @p12, so keep the two
			// lists aligned when adding or removing a field.
			return DbHelper.Execute("INSERT INTO JoinInfo (RealName, Tel1, Tel2, Email, Mobile, Address, Zip, BusinessType, OpenTime, Liaojie, Kanfa, Content, City) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)", realName, tel1, tel2, email, mobile, address, zip, businessType, openTime, liaojie, kanfa, content, city);
		}
	}
}
