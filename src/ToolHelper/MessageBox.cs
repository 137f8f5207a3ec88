/*
 * Writes an alert script into the current response; the second overload then sends the browser to
 * url, which is JavaScript-encoded while msg is written as given.
 */
using System;
using System.Web;

namespace ToolHelper
{
	/// <summary>
	/// 向页面输出脚本提示框
	/// </summary>
	public class MessageBox
	{
		public void submit_box_No(string msg)
		{
			HttpContext.Current.Response.Write("<script>alert('" + msg + "');</script>");
		}

		/// <summary>
		/// 提示后转向 url
		/// </summary>
		public void submit_box_No(string msg, string url)
		{
			HttpContext.Current.Response.Write("<script>alert('" + msg + "');window.location='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
		}
	}
}
