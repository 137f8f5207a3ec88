/*
 * Drives login, registration, profile editing, logout and profile viewing through user controls
 * whose posted field names start with the prefixes in L, R and M. Login and Register load their
 * page before clicking, so the post comes from that page's form. NewName gives tests their own
 * members, while store, agent, pending and locked are seeded accounts with password 123456. Checks
 * after Expire and after logout.aspx show the pages asking for a login again.
 */
using System;
using Xunit;

namespace PelroDor.Tests
{
	[Collection("site")]
	public class MemberTests
	{
		private readonly SiteFixture site;
		public MemberTests(SiteFixture site) { this.site = site; }

		/// <summary>
		/// For example L + "UserName" posts the field "$UserLogin1$UserName".
		/// </summary>
		private const string L = "$UserLogin1$", R = "$UserRegister1$", M = "$UserModify1$";

		/// <summary>
		/// "m" plus eight hex digits of a new Guid, nine characters in all.
		/// </summary>
		private static string NewName() { return "m" + Guid.NewGuid().ToString("N").Substring(0, 8); }

		private static string Login(Browser b, string name, string pwd)
		{
			b.Get("/login.aspx");
			return b.Click(L + "Button1", new() { [L + "UserName"] = name, [L + "PWD1"] = pwd });
		}

		private static string Register(Browser b, string name, string pwd, string pwd2)
		{
			b.Get("/reg.aspx");
			// Sex 1 and UserType 2 reappear on the member page as the checked Sex radio and the
			// 代理商 label.
			return b.Click(R + "Button1", new() { [R + "UserName"] = name, [R + "PassWord"] = pwd, [R + "PassWord2"] = pwd2, [R + "RealName"] = "赵测试", [R + "Sex"] = "1", [R + "UserType"] = "2" });
		}

		[Fact]
		public void LoginPageAnswersEachCheckAndSendsAMemberOn()
		{
			Browser b = new Browser(site);
			b.Get("/login.aspx");
			// Each case holds user name, password and the expected red message.
			string[][] cases = {
				new[] { "", "x", "账户不能为空" }, new[] { "store", "", "密码不能为空" }, new[] { "store", "654321", "没有该帐号或密码错误" },
				new[] { "pending", "123456", "帐号未通过审核" }, new[] { "locked", "123456", "帐号已被管理员锁定" } };
			foreach (string[] c in cases)
			{
				string html = b.Click(L + "Button1", new() { [L + "UserName"] = c[0], [L + "PWD1"] = c[1] });
				Assert.Contains("color:Red;\">" + c[2], html);
				Assert.DoesNotContain("登录成功", html);
			}
			// ImageButton2 logs in as Button1 does; a later visit to login.aspx then lands on
			// /member.aspx.
			string ok = b.Click(L + "ImageButton2", new() { [L + "UserName"] = "store", [L + "PWD1"] = "123456" });
			Assert.Contains("alert('登录成功！');window.location='/member.aspx'", ok);
			b.Get("/login.aspx");
			Assert.Equal("/member.aspx", b.Path);
			Assert.Contains("张店长", b.Html);
		}

		[Fact]
		public void HomeLoginBoxLogsInWithEitherButton()
		{
			Browser b = new Browser(site);
			b.Get("/");
			string html = b.Click("$UserLoginBox1$Button1", new() { ["$UserLoginBox1$UserName"] = "locked", ["$UserLoginBox1$PWD1"] = "123456" });
			Assert.Contains("帐号已被管理员锁定", html);
			// Both home box buttons reach the login; agent's member page then shows the 代理商 group
			// label.
			html = b.Click("$UserLoginBox1$ImageButton1", new() { ["$UserLoginBox1$UserName"] = "agent", ["$UserLoginBox1$PWD1"] = "123456" });
			Assert.Contains("alert('登录成功！');window.location='/member.aspx'", html);
			html = b.Get("/member.aspx");
			Assert.Contains("UserModify1_UserName\">agent</span>", html);
			Assert.Contains("UserModify1_Label1\">代理商</span>", html);
		}

		[Fact]
		public void RegistrationOffersItsChoicesAndTheNewMemberCanLogIn()
		{
			Browser b = new Browser(site);
			string html = b.Get("/reg.aspx");
			Assert.Contains("<meta name=\"description\" content=\"佩罗多服饰连锁店的网上订货与加盟网站\"", html);
			Assert.Contains("<option value=\"100\">100%</option>", html);
			Assert.Contains("<option value=\"1\">1%</option>", html);
			// 100 percentage options plus 2 member types, so the page holds no other option tags.
			Assert.Equal(100 + 2, System.Text.RegularExpressions.Regex.Matches(html, "<option ").Count);
			Assert.Contains("<option value=\"1\">直营店</option>", html);
			Assert.Contains("<option value=\"2\">代理商</option>", html);
			Assert.Contains("value=\"0\" checked=\"checked\"", html);

			string name = NewName();
			Assert.Contains("alert('注册成功！')", Register(b, name, "pw1", "pw1"));
			// The same name with a different password is refused, and the first password still
			// logs in.
			Assert.Contains("alert('注册失败，用户名已存在！')", Register(b, name, "pw2", "pw2"));
			Assert.Contains("登录成功", Login(b, name, "pw1"));
			html = b.Get("/member.aspx");
			Assert.Contains("UserModify1_Label1\">代理商</span>", html);
			Assert.Contains("value=\"赵测试\"", html);
			Assert.Contains("value=\"1\" checked=\"checked\"", html);
		}

		[Fact]
		public void RegistrationValidatorsGuardTheRequiredFieldsAndTheRepeatedPassword()
		{
			Browser b = new Browser(site);
			string name = NewName();
			// Mismatched passwords show the compare message and create no account, as the failed
			// login shows.
			Assert.DoesNotContain("注册成功", Register(b, name, "pw1", "pw2"));
			Assert.Contains("两次填写的密码不一致", b.Html);
			Assert.Contains("没有该帐号或密码错误", Login(b, name, "pw1"));
			string html = b.Get("/reg.aspx");
			Assert.Contains("if (!window.ValidatorOnSubmit()) return false;", html);
			// Each validator must point at its field's client ID, so renaming a control or its
			// containers breaks these.
			foreach (string[] v in new[] { new[] { "RequiredFieldValidator1", "UserName" }, new[] { "RequiredFieldValidator2", "PassWord" }, new[] { "RequiredFieldValidator3", "PassWord2" }, new[] { "CompareValidator1", "PassWord2" } })
				Assert.Contains("UserRegister1_" + v[0] + ".controltovalidate = \"ctl00_Main_UserRegister1_" + v[1] + "\"", html);
			Assert.Contains("UserRegister1_CompareValidator1.controltocompare = \"ctl00_Main_UserRegister1_PassWord\"", html);
		}

		[Fact]
		public void MemberPageSavesTheDataAndTheNewPasswordTakesEffectAtTheNextLogin()
		{
			string name = NewName();
			Browser b = new Browser(site);
			Register(b, name, "old1", "old1");
			Login(b, name, "old1");
			string html = b.Get("/member.aspx");
			Assert.DoesNotContain("alert(", html);
			foreach (string link in new[] { "/salelist.aspx", "/cart.aspx", "/orderlist.aspx", "/UserShow.aspx?UserID=" + name, "/userview.aspx", "/logout.aspx" })
				Assert.Contains("href=\"" + link + "\"", html);

			// An empty PWD1 keeps the old password, as the login with old1 in a fresh Browser
			// shows.
			html = b.Click(M + "Button1", new() { [M + "Tel"] = "0755-1234", [M + "Sex"] = "0", [M + "PWD1"] = "" });
			Assert.Contains("alert('操作成功！')", html);
			html = b.Get("/member.aspx");
			Assert.Contains("value=\"0755-1234\"", html);
			Assert.Contains("value=\"0\" checked=\"checked\"", html);
			// A new Browser has its own session, so only the stored password decides the result.
			Assert.Contains("登录成功", Login(new Browser(site), name, "old1"));

			Assert.Contains("alert('操作成功！')", b.Click(M + "Button1", new() { [M + "PWD1"] = "new2" }));
			Assert.Contains("没有该帐号或密码错误", Login(new Browser(site), name, "old1"));
			Assert.Contains("登录成功", Login(new Browser(site), name, "new2"));

			b.Expire();
			// After Expire the save answers with the login alert.
			Assert.Contains("alert('您未登录，请先登录！');window.location='/login.aspx'", b.Click(M + "Button1", new() { [M + "Tel"] = "1" }));
		}

		[Fact]
		public void LogoutEndsTheSessionAndTheMemberPageAsksForALoginAgain()
		{
			// This alert uses /login.aspx; UserShow's uses the relative login.aspx.
			const string Alert = "alert('您未登录，请先登录！');window.location='/login.aspx'";
			Browser b = new Browser(site);
			Assert.Contains(Alert, b.Get("/member.aspx"));
			Login(b, "store", "123456");
			Assert.DoesNotContain(Alert, b.Get("/member.aspx"));
			b.Get("/logout.aspx");
			Assert.Equal("/", b.Path);
			Assert.Contains(Alert, b.Get("/member.aspx"));
			Assert.DoesNotContain("张店长", b.Html);
			b.Get("/login.aspx");
			Assert.Equal("/login.aspx", b.Path);
		}

		[Fact]
		public void UserShowShowsOnlyTheLoggedInMembersOwnProfile()
		{
			const string Alert = "alert('您未登录，请先登录！');window.location='login.aspx'";
			Browser b = new Browser(site);
			// A UserID cookie set by the client doesn't open agent's profile.
			b.Cookies.Add(new Uri(site.BaseUrl), new System.Net.Cookie("UserID", "agent"));
			string html = b.Get("/UserShow.aspx?UserID=agent");
			Assert.Contains(Alert, html);
			Assert.DoesNotContain("李代理", html);
			Login(b, "store", "123456");
			html = b.Get("/UserShow.aspx?UserID=store");
			Assert.Contains("UserShow1_RealName\">张店长</span>", html);
			Assert.Contains("UserShow1_Sex\">男士</span>", html);
			Assert.Contains("UserShow1_Address\">北京市朝阳区</span>", html);
			// Logged in as store, agent's profile still gets the alert, so only one's own shows.
			html = b.Get("/UserShow.aspx?UserID=agent");
			Assert.Contains(Alert, html);
			Assert.DoesNotContain("李代理", html);

			// "&B" checks that the name survives query escaping and comes back HTML-encoded.
			string name = NewName() + "&B";
			Register(b = new Browser(site), name, "pw1", "pw1");
			Login(b, name, "pw1");
			html = b.Get("/UserShow.aspx?UserID=" + Uri.EscapeDataString(name));
			Assert.Contains("UserShow1_UserName\">" + name.Replace("&", "&amp;") + "</span>", html);
			Assert.Contains("UserShow1_Sex\">女士</span>", html);
			Assert.Contains("UserShow1_Email\">[未填写]</span>", html);
			// The concatenated SQL holds only hex digits, "&" and "B"; the session outlives the
			// deleted row, and the page then reports the member missing.
			site.Sql("DELETE FROM Users WHERE UserName='" + name + "'");
			Assert.Contains("没找到此会员信息！", b.Get("/UserShow.aspx?UserID=" + Uri.EscapeDataString(name)));
		}

		[Fact]
		public void UserViewPageHoldsItsForm()
		{
			Browser b = new Browser(site);
			b.Get("/userview.aspx");
			// Each name with the $UserView1$ prefix is passed to b.Name; there is no other check.
			foreach (string f in new[] { "UserName", "PWD1", "PWD2", "Email", "Question", "Answer", "ImgCode", "Apply", "Button1" })
				b.Name("$UserView1$" + f);
		}
	}
}
