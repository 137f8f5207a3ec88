/*
 * Runs parameterized SQL against a SQLite file whose location is the DbPath app setting, mapped to
 * a physical path through the hosting environment. CreateCommand returns a command whose
 * connection is already open. GetTable, Execute and GetValue each dispose that command and its
 * connection when the call ends, so every query gets a connection of its own. Page builds a paging
 * suffix that callers append to their SELECT text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Hosting;
using Mono.Data.Sqlite;

namespace Business
{
	/// <summary>
	/// 数据库访问：连接 Web.config 中 DbPath 指定的 SQLite 文件，参数依次为 @p0、@p1 ...
	/// </summary>
	internal class DbHelper
	{
		private static SqliteCommand CreateCommand(string sql, object[] args)
		{
			string path = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["DbPath"]);
			SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=10");
			SqliteCommand cmd = new SqliteCommand(sql, conn);
			for (int i = 0; i < args.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, args[i]);
			// The connection is opened before returning, so each caller must dispose
			// cmd.Connection itself, as the nested using blocks below do.
			conn.Open();
			return cmd;
		}

		public static DataTable GetTable(string sql, params object[] args)
		{
			DataTable dt = new DataTable();
			using (SqliteCommand cmd = CreateCommand(sql, args))
			using (cmd.Connection)
				new SqliteDataAdapter(cmd).Fill(dt);
			return dt;
		}

		public static int Execute(string sql, params object[] args)
		{
			using (SqliteCommand cmd = CreateCommand(sql, args))
			using (cmd.Connection)
				return cmd.ExecuteNonQuery();
		}

		public static object GetValue(string sql, params object[] args)
		{
			using (SqliteCommand cmd = CreateCommand(sql, args))
			using (cmd.Connection)
				return cmd.ExecuteScalar();
		}

		/// <summary>
		/// 分页子句：页码从 1 起
		/// </summary>
		public static string Page(int pageIndex, int pageSize)
		{
			if (pageIndex < 1)
				pageIndex = 1;
			// Example: page 3 with size 20 gives " LIMIT 20 OFFSET 40"; page 0 or below is treated
			// as page 1, giving OFFSET 0.
			return " LIMIT " + pageSize + " OFFSET " + (pageIndex - 1) * pageSize;
		}
	}
}
