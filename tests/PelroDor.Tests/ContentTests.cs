/*
 * Checks the news list, news body, news detail, home picture news, join and guestbook pages by
 * fetching them with a Browser and matching HTML fragments against the seeded data. Page posts the
 * pager's postback for a page number, so it must follow a load of a paged page on the same
 * Browser. Tests that write read counts, applications or messages compare against a value read
 * first or against unique text, so they hold however often they run.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace PelroDor.Tests
{
	/// <summary>
	/// Classes in the "site" collection run one after another rather than in parallel, so they
	/// don't interleave on the shared site.
	/// </summary>
	[Collection("site")]
	public class ContentTests
	{
		private readonly SiteFixture site;
		public ContentTests(SiteFixture site) { this.site = site; }

		// 点分页控件的第 page 页
		private static string Page(Browser b, string page)
		{
			// Takes the first __doPostBack target ending in $pager; with no match the group is "",
			// which the next line rejects.
			string target = Regex.Match(b.Html, "__doPostBack\\('([^']*\\$pager)'").Groups[1].Value;
			Assert.NotEqual("", target);
			// The page number is the postback argument, which the pager turns into the new index
			// with Convert.ToInt32.
			return b.Post(new Dictionary<string, string>(), target, page);
		}

		[Fact]
		public void NewsListShowsCatalogsDatesPicMarksAndPagesByInfoCount()
		{
			Browser b = new Browser(site);
			string html = b.Get("/newslist.aspx");
			Assert.Contains("<a href=\"/newslist.aspx?NCatalogID=1\"><b>公司新闻</b></a>", html);
			Assert.Contains("<a href=\"/NewsDetail.aspx?ID=6\">春季新品到店</a>[图]", html);
			// The trailing newline shows this item has no [图] mark, unlike ID 6.
			Assert.Contains("<a href=\"/NewsDetail.aspx?ID=5\">会员订货系统上线</a>\n", html);
			Assert.Contains("<td>2008-02-05</td>", html);
			Assert.Contains("总页数：<font color=\"blue\"><b>2</b>", html);
			Assert.DoesNotContain("佩罗多第十家直营店开业", html);

			// ID 1 and the earliest date appear only on page two, so the list runs newest first.
			html = Page(b, "2");
			Assert.Contains("<a href=\"/NewsDetail.aspx?ID=1\">佩罗多第十家直营店开业</a>[图]", html);
			Assert.Contains("<td>2008-02-01</td>", html);
			Assert.Contains("当前第 <font color=\"red\"><b>2</b>", html);
			Assert.DoesNotContain("春季新品到店", html);
		}

		[Fact]
		public void NewsListFiltersByCatalogAndKeyword()
		{
			Browser b = new Browser(site);
			string html = b.Get("/newslist.aspx?NCatalogID=2");
			Assert.Contains("<title>新闻中心 行业动态-佩罗多连锁-服饰连锁网上商城</title>", html);
			Assert.Contains("<a href=\"/newslist.aspx?NCatalogID=2\"><b>行业动态</b></a>", html);
			Assert.DoesNotContain("<b>公司新闻</b>", html);
			Assert.Contains("面料价格小幅上涨", html);
			Assert.Contains("春季服装流行趋势", html);
			Assert.DoesNotContain("春季新品到店", html);

			// Catalog 1 plus the escaped keyword leaves exactly one record.
			html = b.Get("/newslist.aspx?NCatalogID=1&keyword=" + Uri.EscapeDataString("春季"));
			Assert.Contains("春季新品到店", html);
			Assert.DoesNotContain("春季服装流行趋势", html);
			Assert.DoesNotContain("会员订货系统上线", html);
			Assert.Contains("记录总数：<font color=\"blue\"><b>1</b>", html);
		}

		[Fact]
		public void NewsBodyListMarksOnlyTodaysNewsAsNew()
		{
			Browser b = new Browser(site);
			string html = b.Get("/newsbody.aspx");
			Assert.Contains("春季新品到店</a></b><img src=\"/images/new.gif\">", html);
			Assert.Contains("会员订货系统上线</a></b>\n", html);
			Assert.Contains("会员可在线订货。", html);
			Assert.DoesNotContain("佩罗多第十家直营店开业", html);
			Assert.Contains("佩罗多第十家直营店开业", Page(b, "2"));
		}

		private static int ReadCount(string html)
		{
			// The group value is "" when the span is missing, and int.Parse then throws.
			return int.Parse(Regex.Match(html, "_ReadCount\">(\\d+)<").Groups[1].Value);
		}

		[Fact]
		public void NewsDetailShowsTheNewsAndCountsEachView()
		{
			Browser b = new Browser(site);
			string html = b.Get("/NewsDetail.aspx?ID=3");
			Assert.Contains("<title>加盟商培训会召开-佩罗多连锁-服饰连锁网上商城</title>", html);
			Assert.Contains("_NewsTitle\">加盟商培训会召开</span>", html);
			Assert.Contains("_NewsSource\">本站</span>", html);
			Assert.Contains("_CreateTime\">2008-02-03</span>", html);
			Assert.Contains("全国加盟商培训会在上海召开。", html);
			Assert.Contains("<img src=\"/images/noimage.gif\">", html);
			int before = ReadCount(html);
			// Comparing with the first reading keeps the check true whatever earlier runs counted.
			Assert.Equal(before + 1, ReadCount(b.Get("/NewsDetail.aspx?ID=3")));

			// ID 3 shows the no-image picture, while ID 4 renders no _news_pic element at all.
			Assert.DoesNotContain("_news_pic", b.Get("/NewsDetail.aspx?ID=4"));
		}

		[Fact]
		public void NewsDetailFallsBackToTheNewestNewsAndRejectsAnUnknownId()
		{
			Browser b = new Browser(site);
			string html = b.Get("/NewsDetail.aspx");
			Assert.Contains("_NewsTitle\">春季新品到店</span>", html);
			Assert.DoesNotContain("参数错误", html);

			// An unknown number and a non-number get the same alert and an empty title.
			foreach (string id in new[] { "9999", "abc" })
			{
				html = b.Get("/NewsDetail.aspx?ID=" + id);
				Assert.Contains("<script>alert('参数错误！');</script>", html);
				Assert.Contains("_NewsTitle\"></span>", html);
			}
		}

		[Fact]
		public void HomePageShowsPictureNewsAndSinglePages()
		{
			Browser b = new Browser(site);
			string html = b.Get("/");
			Assert.Contains("width:240px;height:210px", html);
			// Picture-news titles and links are joined by "|" in the same order, 6, 3, 1.
			Assert.Contains("\"春季新品到店|加盟商培训会召开|佩罗多第十家直营店开业\"", html);
			Assert.Contains("\"/NewsDetail.aspx?id=6|/NewsDetail.aspx?id=3|/NewsDetail.aspx?id=1\"", html);
			Assert.Contains("<a href=\"/NewsDetail.aspx?id=3\" title=\"加盟商培训会召开\" target=\"_blank\"><img", html);
			Assert.DoesNotContain("暂无图片信息!", html);
			Assert.Contains("<a href=\"/join.aspx?SID=2\">加盟流程</a>", html);

			Assert.Contains("暂无图片信息!", b.Get("/?CatalogID=2"));
		}

		[Fact]
		public void JoinPageShowsTheChosenSinglePageAndTakesAnApplication()
		{
			Browser b = new Browser(site);
			string html = b.Get("/join.aspx?SID=2&from=O%27Neil");
			Assert.Contains("<title>加盟连锁 加盟流程-佩罗多连锁-服饰连锁网上商城</title>", html);
			Assert.Contains("加盟流程：提交申请、考察、签约、开业。", html);
			Assert.Contains("<a href=\"/join.aspx?SID=3\">联系我们</a>", html);
			Assert.Contains("<option value=\"上海\">上海</option>", html);

			html = b.Click("$Button1", new()
			{
				["$realname"] = "测试加盟", ["$tel1"] = "010-1", ["$city"] = "上海",
				["$businesstype"] = "2", ["$opentime"] = "1", ["$liaojie"] = "3", ["$kanfa"] = "1"
			});
			Assert.Contains("alert('提交成功！我们会尽快处理！');window.location='" + site.BaseUrl + "/join.aspx?SID=2&from=O\\u0027Neil'", html);
			b.Get("/join.aspx");
			// Without city and the other choices the application is refused with the business-type
			// prompt.
			html = b.Click("$Button1", new() { ["$realname"] = "测试加盟", ["$tel1"] = "010-1" });
			Assert.DoesNotContain("提交成功", html);
			Assert.Contains("请选择经营方式", html);

			Assert.Contains("加盟须知：认同品牌理念", b.Get("/join.aspx"));
			// An unknown SID shows the fallback text instead of the default page.
			html = b.Get("/join.aspx?SID=99");
			Assert.Contains("Content\">无对应的资料</span>", html);
			Assert.DoesNotContain("加盟须知：", html);
		}

		[Fact]
		public void GbookPostShowsTheMessageFirstAndTheListPagesByInfoCount()
		{
			Browser b = new Browser(site);
			b.Get("/gbook.aspx");
			string html = b.Click("$Button1", new() { ["$realname"] = "测试", ["$email"] = "t@example.com", ["$tel"] = "1", ["$txt"] = "" });
			Assert.DoesNotContain("留言提交成功", html);
			b.Get("/gbook.aspx?from=O%27Neil");
			// A Guid makes the text unique, so its place in the list can be checked despite other
			// runs' posts.
			string text = "留言" + Guid.NewGuid().ToString("N");
			html = b.Click("$Button1", new() { ["$realname"] = "测试", ["$email"] = "t@example.com", ["$tel"] = "1", ["$txt"] = text });
			Assert.Contains("alert('留言提交成功！');window.location='" + site.BaseUrl + "/gbook.aspx?from=O\\u0027Neil'", html);

			html = b.Get("/gbook.aspx");
			Assert.Contains(text, html);
			Assert.DoesNotContain("请问有加大码吗？", html);
			Assert.DoesNotContain("待审核的留言。", html);
			// The page count is read rather than fixed, since every run adds messages.
			string pages = Regex.Match(html, "总页数：<font color=\"blue\"><b>(\\d+)</b>").Groups[1].Value;
			Assert.True(int.Parse(pages) >= 2);

			// The last page holds the oldest seeded message and not the new one.
			html = Page(b, pages);
			Assert.Contains("请问有加大码吗？", html);
			Assert.DoesNotContain(text, html);
		}
	}
}
