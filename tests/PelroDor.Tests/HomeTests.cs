/*
 * Loads the home page once and checks its title and keywords, the listed products with one that
 * must stay hidden, and the newest news with the [图] picture mark.
 */
using Xunit;

namespace PelroDor.Tests
{
	[Collection("site")]
	public class HomeTests
	{
		private readonly SiteFixture site;
		public HomeTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void HomePageListsProductsOnTheShelfAndTheNewestNews()
		{
			string html = new Browser(site).Get("/");
			Assert.Contains("<title>佩罗多连锁-服饰连锁网上商城</title>", html);
			Assert.Contains("<meta name=\"keywords\" content=\"服饰,连锁,加盟,订货\" />", html);
			Assert.Contains("ProductDetail.aspx?ID=1\">针织开衫</a>", html);
			Assert.Contains("碎花连衣裙", html);
			Assert.DoesNotContain("羊毛大衣", html);
			Assert.Contains("春季服装流行趋势", html);
			Assert.Contains("佩罗多第十家直营店开业</a>[图]", html);
		}
	}
}
