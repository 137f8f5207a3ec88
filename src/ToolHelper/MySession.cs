/*
 * Reads a value by name from the current request's ASP.NET session.
 */
using System;
using System.Web;

namespace ToolHelper
{
	public class MySession
	{
		/// <summary>
		/// 当前会话中该名称的值，没有时为 null
		/// </summary>
		public static object GetSession(string name)
		{
			return HttpContext.Current.Session[name];
		}
	}
}
