/*
 * Gives integration tests a running copy of the site and a scripted client for it. SiteFixture
 * walks up from the test binaries until it finds start.sh, rebuilds the SQLite database from
 * shop.sql, starts the site on a free loopback port and polls until the home page returns 200;
 * xUnit shares one instance across the "site" collection. Browser keeps Html and Path from the
 * last response, and Post and Click rebuild the form from that Html, so a Get must come first. Sql
 * lets tests read or change the database directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace PelroDor.Tests
{
	/// <summary>
	/// 重建 src/App_Data/shop.db，用 start.sh 在自己的端口上启动网站，测试结束后按进程号结束它。
	/// </summary>
	public class SiteFixture : IDisposable
	{
		public readonly string BaseUrl;
		public readonly string Root;
		private readonly Process site;

		public SiteFixture()
		{
			Root = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(Root, "start.sh")))
				Root = Path.GetDirectoryName(Root);
			string db = Path.Combine(Root, "src", "App_Data", "shop.db");
			// The old file is removed first so .read builds the schema and data into an empty
			// database instead of adding to existing tables.
			File.Delete(db);
			Run("sqlite3", "\"" + db + "\" \".read '" + Path.Combine(Root, "src", "App_Data", "shop.sql") + "'\"");

			// Binding to port 0 lets the OS pick a free port. The listener is stopped right away
			// so the site can bind that port itself.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			BaseUrl = "http://127.0.0.1:" + port;
			site = Process.Start(new ProcessStartInfo("bash", "start.sh " + port) { WorkingDirectory = Root, RedirectStandardOutput = true, RedirectStandardError = true });
			// Output is redirected and drained with empty handlers so the child never blocks on a
			// full pipe.
			site.OutputDataReceived += (s, e) => { };
			site.ErrorDataReceived += (s, e) => { };
			site.BeginOutputReadLine();
			site.BeginErrorReadLine();
			using (HttpClient c = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
			{
				// This loop makes up to 120 attempts one second apart. A refused connection
				// surfaces as an AggregateException from .Result and, like any non-200 reply, just
				// means "not ready yet".
				for (int i = 0; i < 120; i++)
				{
					try
					{
						if (c.GetAsync(BaseUrl + "/").Result.StatusCode == HttpStatusCode.OK)
							return;
					}
					catch (AggregateException) { }
					Thread.Sleep(1000);
				}
			}
			// The started process is stopped before throwing so it is not left running.
			Dispose();
			throw new Exception("the site did not answer on " + BaseUrl);
		}

		/// <summary>
		/// 直接在数据库上执行 SQL，返回 sqlite3 的输出
		/// </summary>
		public string Sql(string sql)
		{
			ProcessStartInfo psi = new ProcessStartInfo("sqlite3") { RedirectStandardOutput = true };
			// ArgumentList passes each argument as it is, so the SQL may contain quotes and
			// spaces. For example, a count query returns just "3" after the Trim.
			psi.ArgumentList.Add(Path.Combine(Root, "src", "App_Data", "shop.db"));
			psi.ArgumentList.Add(sql);
			using (Process p = Process.Start(psi))
			{
				// The output is read to the end before WaitForExit so a full output pipe cannot
				// stall the child.
				string o = p.StandardOutput.ReadToEnd().Trim();
				p.WaitForExit();
				return o;
			}
		}

		private static void Run(string file, string args)
		{
			using (Process p = Process.Start(file, args))
				p.WaitForExit();
		}

		public void Dispose()
		{
			// kill sends the default signal to the bash process, and then up to 10 seconds are
			// allowed for it to exit.
			Run("kill", site.Id.ToString());
			site.WaitForExit(10000);
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture> { }

	/// <summary>
	/// 像浏览器一样访问网站：保存 Cookie，回发时带回页面的隐藏字段与表单各字段的当前值。
	/// </summary>
	public class Browser
	{
		private readonly HttpClient client;
		public string Html = "";
		public string Path = "";
		public readonly CookieContainer Cookies = new CookieContainer();

		public Browser(SiteFixture site)
		{
			client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true }) { BaseAddress = new Uri(site.BaseUrl), Timeout = TimeSpan.FromSeconds(120) };
			client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
		}

		public string Get(string path)
		{
			HttpResponseMessage r = client.GetAsync(path).Result;
			// After redirects, RequestUri is the final address, and Post resolves a relative form
			// action against it.
			Path = r.RequestMessage.RequestUri.PathAndQuery;
			Html = r.Content.ReadAsStringAsync().Result;
			Assert.True(r.IsSuccessStatusCode, path + ": " + (int)r.StatusCode + "\n" + Html);
			return Html;
		}

		/// <summary>
		/// 丢掉所有 Cookie，如同会话已过期
		/// </summary>
		public void Expire()
		{
			foreach (Cookie c in Cookies.GetCookies(client.BaseAddress))
				c.Expired = true;
		}

		/// <summary>
		/// 名称以 suffix 结尾的表单字段（如 "$UserName"）的完整名称
		/// </summary>
		public string Name(string suffix)
		{
			// The first match in the page wins. For example, "$UserName" against
			// name="ctl00$Main$UserName" returns "ctl00$Main$UserName".
			Match m = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
			Assert.True(m.Success, "no field " + suffix + " on " + Path);
			return m.Groups[1].Value;
		}

		/// <summary>
		/// 回发当前页：fields 的键是字段名的结尾，值为 null 时不发送该字段；eventTarget 为 __doPostBack 的目标
		/// </summary>
		public string Post(Dictionary<string, string> fields, string eventTarget = "", string eventArgument = "")
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
			{
				string tag = m.Value;
				string name = Attr(tag, "name"), type = Attr(tag, "type");
				// Buttons are left out because only the clicked one is sent, and Click adds it. A
				// checked box with no value attribute sends "on". The check for "checked" is a
				// plain substring test on the tag.
				if (name == null || type == "submit" || type == "image" || type == "button")
					continue;
				if ((type == "checkbox" || type == "radio") && !tag.Contains("checked"))
					continue;
				form[name] = WebUtility.HtmlDecode(Attr(tag, "value") ?? (type == "checkbox" ? "on" : ""));
			}
			foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				// The selected option's value is used, otherwise the first option's. Only one
				// regex alternative can match, so one of the two groups is empty and joining them
				// gives the value.
				Match o = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
				if (!o.Success)
					o = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
				if (o.Success)
					form[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value + o.Groups[2].Value);
			}
			foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
				form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\n'));
			form["__EVENTTARGET"] = eventTarget;
			form["__EVENTARGUMENT"] = eventArgument;
			foreach (KeyValuePair<string, string> f in fields)
			{
				// A key is used as it stands if it is already a form name or does not end any
				// quoted attribute in the page. Otherwise Name expands it. A null value removes
				// the field.
				string name = form.ContainsKey(f.Key) || !Html.Contains(f.Key + "\"") ? f.Key : Name(f.Key);
				if (f.Value == null)
					form.Remove(name);
				else
					form[name] = f.Value;
			}
			string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
			// For example, action "./Cart.aspx?id=2" on Path "/shop/List.aspx" posts to
			// "/shop/Cart.aspx?id=2".
			Uri url = new Uri(new Uri(client.BaseAddress, Path), action);
			HttpResponseMessage r = client.PostAsync(url, new FormUrlEncodedContent(form)).Result;
			Path = r.RequestMessage.RequestUri.PathAndQuery;
			Html = r.Content.ReadAsStringAsync().Result;
			Assert.True(r.IsSuccessStatusCode, url + ": " + (int)r.StatusCode + "\n" + Html);
			return Html;
		}

		/// <summary>
		/// 点击名称以 suffix 结尾的按钮
		/// </summary>
		public string Click(string suffix, Dictionary<string, string> fields = null)
		{
			fields = new Dictionary<string, string>(fields ?? new Dictionary<string, string>());
			string name = Name(suffix);
			// Image buttons post click coordinates as name.x and name.y instead of the bare name.
			if (Regex.IsMatch(Html, "<input[^>]*type=\"image\"[^>]*name=\"" + Regex.Escape(name) + "\"|<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*type=\"image\""))
			{
				fields[name + ".x"] = "1";
				fields[name + ".y"] = "1";
			}
			else
				fields[name] = "1";
			return Post(fields);
		}

		private static string Attr(string tag, string attr)
		{
			// Only whitespace-preceded, double-quoted attributes match. Single-quoted or unquoted
			// ones give null.
			Match m = Regex.Match(tag, "\\s" + attr + "=\"([^\"]*)\"");
			return m.Success ? m.Groups[1].Value : null;
		}
	}
}
