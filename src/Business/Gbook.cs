/*
 * Saves guestbook messages and reads them back by content keyword and Flag; the count and paged
 * list use the same filter, so callers can size pages.
 */
using System;
using System.Data;

namespace Business
{
	/// <summary>
	/// 留言本，Flag：1 显示
	/// </summary>
	public class Gbook
	{
		public int AddGbookInfo(string realName, string email, string tel, string content, int flag, string reply)
		{
			return DbHelper.Execute("INSERT INTO Gbook (RealName, Email, Tel, Content, Flag, Reply) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", realName, email, tel, content, flag, reply);
		}

		public int GetGbookCount(string keyword, short flag)
		{
			return Convert.ToInt32(DbHelper.GetValue("SELECT COUNT(*) FROM Gbook WHERE Content LIKE @p0 AND Flag=@p1", "%" + keyword + "%", flag));
		}

		public DataTable GetGbookList(string keyword, short flag, int pageIndex, int pageSize)
		{
			// ID DESC orders rows that share a CreateTime, which keeps page boundaries stable; the
			// paging clause is appended after ORDER BY.
			return DbHelper.GetTable("SELECT * FROM Gbook WHERE Content LIKE @p0 AND Flag=@p1 ORDER BY CreateTime DESC, ID DESC" + DbHelper.Page(pageIndex, pageSize), "%" + keyword + "%", flag);
		}
	}
}
