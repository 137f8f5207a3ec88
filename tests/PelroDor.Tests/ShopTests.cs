/*
 * Follows the shop from the product list and detail through member prices, then the order and
 * member product pages that fill the cart, to the cart and a submitted order. Prices in the
 * asserts follow the worked products in the comments, such as 100 × 95% own discount × 90% women's
 * wear × 90% direct store = 76.95. Tests that change carts or stock use a fresh member from
 * NewMember and read the stock first, so runs don't depend on each other. BigPriceProduct adds an
 * off-shelf product priced above 40,000 to check number formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace PelroDor.Tests
{
	[Collection("site")]
	public class ShopTests
	{
		private readonly SiteFixture site;
		public ShopTests(SiteFixture site) { this.site = site; }

		private static void HomePost(Browser b, string button, Dictionary<string, string> fields)
		{
			// Loading "/" first makes the Click post the home page's form.
			b.Get("/");
			b.Click(button, fields);
		}

		private static Browser Login(Browser b, string name)
		{
			HomePost(b, "$UserLoginBox1$Button1", new() { ["$UserLoginBox1$UserName"] = name, ["$UserLoginBox1$PWD1"] = "123456" });
			// A failed login stops here instead of at a later, less clear assert.
			Assert.Contains("登录成功", b.Html);
			return b;
		}

		// 新注册一个自己的会员（GroupID 1 直营店 / 2 代理商），测试改动的购物车、订单只属于他
		private Browser NewMember(int group, int dis = 95)
		{
			string name = "shop" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// The name is hex and group and dis are ints, so the concatenated SQL stays well
			// formed; the password matches what Login posts.
			site.Sql("INSERT INTO Users (UserName, PassWord, Dis, GroupID) VALUES ('" + name + "', '123456', " + dis + ", " + group + ")");
			return Login(new Browser(site), name);
		}

		// 零售价带小数且超出 16 位整数、直营价带小数的产品（已下架，不影响产品展示）
		private string BigPriceProduct()
		{
			// OR IGNORE lets a repeated call skip an insert that a constraint rejects; the SELECT
			// then returns the ID of PD008 either way.
			return site.Sql("INSERT OR IGNORE INTO Products (ProductID, ProductName, CatalogID, ProductPrice, ProductRegiePrice, StockNumber, ProductFlag) VALUES ('PD008', '貂皮大衣', 2, 40000.5, 40000.2, 10, 0); SELECT ID FROM Products WHERE ProductID='PD008'");
		}

		private static string Target(Browser b, string text, int n = 0)
		{
			// Decoding first lets the regex match quotes that javascript: hrefs carry as entities;
			// n picks the n-th link with that text, counting from 0.
			return Regex.Matches(WebUtility.HtmlDecode(b.Html), "__doPostBack\\('([^']*)','[^']*'\\)\">" + text + "<")[n].Groups[1].Value;
		}

		private static string Span(Browser b, string id)
		{
			// Text of the first element whose id ends in _id, or "" when there is none.
			return Regex.Match(b.Html, "_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value;
		}

		[Fact]
		public void ProductListShowsTheShelfInPagesOfFour()
		{
			Browser b = new Browser(site);
			b.Get("/productlist.aspx");
			Assert.Contains("<title>产品展示-佩罗多连锁-服饰连锁网上商城</title>", b.Html);
			Assert.Contains("ProductDetail.aspx?ID=7\">真丝围巾</a>", b.Html);
			Assert.Contains("总页数：<font color=\"blue\"><b>2</b>", b.Html);
			Assert.DoesNotContain("针织开衫", b.Html);
			// Posts the pager's target with argument 2, as a click on page 2 would.
			b.Post(new(), Regex.Match(b.Html, "__doPostBack\\('([^']*pager)','2'\\)").Groups[1].Value, "2");
			Assert.Contains("ProductDetail.aspx?ID=1\">针织开衫</a>", b.Html);
			Assert.Contains("当前第 <font color=\"red\"><b>2</b>", b.Html);
			Assert.DoesNotContain("真丝围巾", b.Html);
			Assert.DoesNotContain("羊毛大衣", b.Html);
		}

		[Fact]
		public void ProductListFiltersByCatalogSubCatalogAndKeyword()
		{
			Browser b = new Browser(site);
			b.Get("/Productlist.aspx?PCatalogID=1");
			Assert.Contains("<title>女装产品展示-", b.Html);
			Assert.Contains("title = 女装><b>女装</b></a>", b.Html);
			Assert.Contains("?PCatalogID=1&PCatalogID2=3 title = 连衣裙>连衣裙</a>", b.Html);
			Assert.Contains("碎花连衣裙", b.Html);
			Assert.Contains("针织开衫", b.Html);
			Assert.DoesNotContain("商务衬衫", b.Html);
			b.Get("/productlist.aspx?PCatalogID=1&PCatalogID2=3");
			Assert.Contains("<title>连衣裙产品展示-", b.Html);
			Assert.Contains("title = 连衣裙><b>连衣裙</b>", b.Html);
			Assert.Contains("碎花连衣裙", b.Html);
			Assert.DoesNotContain("针织开衫", b.Html);

			// The search bar sends to productlist with the keyword in the query; "衫" matches both
			// shirts but not the scarf.
			HomePost(b, "$ProductSearchBar1$go", new() { ["$ProductSearchBar1$keyword"] = "衫" });
			Assert.StartsWith("/productlist.aspx?keyword=", b.Path);
			Assert.Contains(">针织开衫</a>", b.Html);
			Assert.Contains(">商务衬衫</a>", b.Html);
			Assert.DoesNotContain(">真丝围巾</a>", b.Html);
		}

		[Fact]
		public void ProductDetailShowsTheProductLinksItsNeighboursAndCountsTheView()
		{
			Browser b = new Browser(site);
			// Reading ReadCount from the database before and after isolates this view from earlier
			// ones.
			int before = int.Parse(site.Sql("SELECT ReadCount FROM Products WHERE ID=4"));
			b.Get("/ProductDetail.aspx?ID=4");
			Assert.Equal(before + 1, int.Parse(site.Sql("SELECT ReadCount FROM Products WHERE ID=4")));
			Assert.Contains("<title>休闲西裤-佩罗多连锁-服饰连锁网上商城</title>", b.Html);
			Assert.Contains("修身休闲西裤。", b.Html);
			Assert.Contains("href=\"/ProductDetail.aspx?id=3\">上一个产品", b.Html);
			Assert.Contains("href=\"/ProductDetail.aspx?id=6\">下一个产品", b.Html); // 5 已下架
			b.Get("/ProductDetail.aspx?ID=1");
			Assert.Contains("<img border=\"0\"  src=\"/images/noimage.gif\">", b.Html);
			// The first and last products render the missing neighbour link disabled.
			Assert.Contains("class=\"aspNetDisabled\">上一个产品", b.Html);
			b.Get("/ProductDetail.aspx?ID=7");
			Assert.Contains("class=\"aspNetDisabled\">下一个产品", b.Html);
			b.Get("/ProductDetail.aspx?ID=999");
			Assert.Contains("alert('参数错误！')", b.Html);
			b.Get("/ProductDetail.aspx?ID=abc");
			Assert.Contains("alert('参数错误！')", b.Html);
		}

		[Fact]
		public void MembersScreensTurnAwayVisitors()
		{
			Browser b = new Browser(site);
			b.Get("/salelist.aspx");
			// Each page uses its own not-logged-in text; order.aspx redirects to the relative
			// login.aspx.
			Assert.Contains("alert('登录超时，请重新登陆!')", b.Html);
			Assert.DoesNotContain("我要订货", b.Html);
			b.Get("/cart.aspx");
			Assert.Contains("alert('您未登录，请先登录！')", b.Html);
			b.Get("/orderlist.aspx");
			Assert.Contains("alert('您未登录，请先登录！')", b.Html);
			b.Get("/member_product.aspx?PID=1");
			Assert.Contains("alert('登录超时，请重新登陆!')", b.Html);
			b.Get("/order.aspx?PID=1");
			Assert.Contains("alert('欢迎选购 请登陆！');window.location='login.aspx'", b.Html);
		}

		private static string SalePrice(Browser b, string code)
		{
			// Captures retail price, member price and the rest of the line and joins them with
			// spaces, e.g. "100.00 76.95 <a ...>"; a missing code gives two spaces.
			return Regex.Match(b.Html, "编号：" + code + "<br />\\s*零售价：￥([\\d.,]+)<br />\\s*会员价：￥([\\d.,]+)<br />\\s*(.*)").Groups.Cast<Group>().Skip(1).Select(g => g.Value.Trim()).Aggregate((x, y) => x + " " + y);
		}

		[Fact]
		public void SaleListPricesEachProductForTheMemberAndOffersOrders()
		{
			BigPriceProduct();
			Browser b = Login(new Browser(site), "store");
			b.Get("/salelist.aspx");
			// Both prices keep two decimals and a thousands separator.
			Assert.StartsWith("40,000.50 40,000.20 ", SalePrice(b, "PD008"));
			// 本人 95 折 × 女装 90 折 × 直营店 90 折
			Assert.Equal("100.00 76.95 <a href=\"/order.aspx?PID=1\" target=\"products\"><strong>我要订货</strong></a>", SalePrice(b, "PD001"));
			Assert.StartsWith("200.00 136.80 ", SalePrice(b, "PD002")); // 连衣裙 80 折
			Assert.StartsWith("150.00 120.00 ", SalePrice(b, "PD003")); // 直营价
			// Out-of-stock and off-shelf products still get a member price but lose the order
			// link.
			Assert.Equal("180.00 153.90 暂时缺货", SalePrice(b, "PD004"));
			Assert.Equal("600.00 461.70 产品已下架", SalePrice(b, "PD005"));
			b = Login(new Browser(site), "agent");
			b.Get("/salelist.aspx");
			Assert.StartsWith("100.00 72.00 ", SalePrice(b, "PD001")); // 代理商 80 折
		}

		[Fact]
		public void OrderPageAddsACartRowPerColourWithinTheStock()
		{
			Browser b = NewMember(1);
			b.Get("/order.aspx?PID=1");
			Assert.Contains("针织开衫", b.Html);
			Assert.Contains("￥76.95", b.Html);
			Assert.Contains("href=\"/member_product.aspx?PID=1\"", b.Html);
			string stock = Span(b, "stock");
			// yanse_0 is the first colour's quantity; one above stock is refused with the stock in
			// the alert.
			b.Click("$Button1", new() { ["$yanse_0"] = (int.Parse(stock) + 1).ToString() });
			Assert.Contains("alert('添加失败，当前剩余库存量为" + stock + "..')", b.Html);
			b.Click("$Button1", new() { ["$yanse_0"] = "" });
			Assert.Contains("alert('添加失败，请重新提交..')", b.Html);
			b.Get("/order.aspx?PID=1&from=O%27Neil");
			b.Click("$Button1", new() { ["$yanse_0"] = "2" });
			Assert.Contains("alert('已成功将此信息添加到购物车中！');window.location='" + site.BaseUrl + "/order.aspx?PID=1&from=O\\u0027Neil'", b.Html);
			b.Get("/order.aspx?PID=1");
			// One refused colour still lets the other one in, as the cart rows below show.
			b.Click("$Button1", new() { ["$yanse_0"] = "1", ["$yanse_1"] = "3" }); // 红色已在购物车中，黑色加入
			Assert.Contains("alert('此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量'", b.Html);
			b.Get("/cart.aspx");
			// 76.95 × 2 = 153.90 and 76.95 × 3 = 230.85.
			Assert.Contains("<td>76.95</td><td>2</td><td>红</td><td>153.90</td>", b.Html);
			Assert.Contains("<td>76.95</td><td>3</td><td>黑</td><td>230.85</td>", b.Html);
			b.Get("/order.aspx?PID=1");
			// Stock fell by 2 + 3, so adding to the cart takes the stock at once.
			Assert.Equal((int.Parse(stock) - 5).ToString(), Span(b, "stock"));

			b.Get("/order.aspx?PID=" + BigPriceProduct());
			Assert.Contains("￥40,000.50", b.Html);
			Assert.Contains("￥38,000.19", b.Html); // 直营价 40000.2 × 本人 95 折
			b.Expire();
			Assert.Contains("alert('欢迎选购 请登陆！')", b.Click("$Button1", new() { ["$yanse_0"] = "1" }));
		}

		[Fact]
		public void BuyChecksMinimumAndStockThenLowersTheStock()
		{
			Browser b = NewMember(2);
			b.Get("/member_product.aspx?PID=1");
			// An agent sees the _Agent element and no _Regie one; a direct store sees the reverse.
			Assert.Contains("_Agent\"", b.Html);
			Assert.DoesNotContain("_Regie\"", b.Html);
			Assert.Equal("68.40", Span(b, "Label5")); // 100 × 95% × 女装 90% × 代理商 80%
			// Matches what Text.Getchima makes of "S/M/L".
			Assert.Equal("S、M、L", Span(b, "ProductPic"));
			Assert.Equal("红/黑", Span(b, "yanse"));
			int stock = int.Parse(Span(b, "stock"));
			// One piece is below the minimum, stock + 1 is above the stock, and 2 goes through.
			b.Click("$Button1", new() { ["$Num"] = "1", ["$mart"] = "红" });
			Assert.Contains("订购数量应大于起定量", b.Html);
			b.Click("$Button1", new() { ["$Num"] = (stock + 1).ToString(), ["$mart"] = "红" });
			Assert.Contains("当前剩余库存量为" + stock, b.Html);
			b.Click("$Button1", new() { ["$Num"] = "2", ["$mart"] = "红" });
			Assert.Contains("已成功将此信息添加到购物车中", b.Html);
			b.Get("/member_product.aspx?PID=1");
			Assert.Equal((stock - 2).ToString(), Span(b, "stock"));
			// Adding the same colour again is refused and leaves the stock as it was.
			b.Click("$Button1", new() { ["$Num"] = "2", ["$mart"] = "红" });
			Assert.Contains("此产品为同类不同款式商品", b.Html);
			b.Get("/member_product.aspx?PID=1");
			Assert.Equal((stock - 2).ToString(), Span(b, "stock"));
			b.Expire();
			Assert.Contains("alert('登录超时，请重新登陆!')", b.Click("$Button1", new() { ["$Num"] = "2", ["$mart"] = "黑" }));

			b = NewMember(1);
			b.Get("/member_product.aspx?PID=3");
			Assert.Contains("_Regie\"", b.Html);
			Assert.DoesNotContain("_Agent\"", b.Html);
			Assert.Equal("114.00", Span(b, "Label5")); // 直营价 120 × 本人 95 折
			b.Get("/member_product.aspx?PID=" + BigPriceProduct());
			Assert.Equal("38,000.19", Span(b, "Label5"));
		}

		[Fact]
		public void CartEditsDeletesAndSubmitsTheOrder()
		{
			Browser b = NewMember(1);
			b.Get("/cart.aspx");
			b.Click("$Button2");
			Assert.Contains("alert('订单提交失败，请重新提交..')", b.Html);
			b.Get("/order.aspx?PID=7");
			b.Click("$Button1", new() { ["$yanse_0"] = "2", ["$yanse_1"] = "3" });
			b.Get("/cart.aspx");
			// 80 × 95% × 90% × 90% = 61.56 per piece, 123.12 for two, against a retail 160.00.
			Assert.Contains("<td>真丝围巾</td><td>女装</td><td>80.00元</td><td>61.56</td><td>2</td><td>紫</td><td>123.12</td><td>均码</td><td>160.00元</td>", b.Html);
			// Five pieces in all: 61.56 × 5 = 307.80 and 80 × 5 = 400.00.
			Assert.Contains("<td>合计</td><td><b>307.80元</b></td><td>&nbsp;</td><td><b>400.00元</b></td>", b.Html);

			// The second 修改 link opens the pink row for editing; ctl02 names that row's controls.
			b.Post(new(), Target(b, "修改", 1));
			b.Post(new() { ["$ctl02$ctl00"] = "0" }, Target(b, "更新"));
			Assert.Contains("订购数量应大于起定两", b.Html);
			// 4 × 61.56 = 246.24, and with purple's 123.12 the total is 369.36.
			b.Post(new() { ["$ctl02$ctl00"] = "4", ["$ctl02$chima"] = "L" }, Target(b, "更新"));
			Assert.Contains("<td>4</td><td>粉</td><td>246.24</td><td>L</td><td>320.00元</td>", b.Html);
			Assert.Contains("<b>369.36元</b>", b.Html);

			b.Post(new(), Target(b, "修改"));
			string edit = b.Html; // 另一个窗口里仍在修改紫色这一行
			b.Get("/cart.aspx");
			b.Click("$Button1");
			Assert.Contains("alert('请选择要删除的信息！')", b.Html);
			// Ticking the first row deletes purple and keeps pink.
			b.Click("$Button1", new() { ["$ctl01$cbInfo"] = "on" });
			Assert.DoesNotContain(">紫<", b.Html);
			Assert.Contains(">粉<", b.Html);
			b.Html = edit;
			// Updating the row deleted meanwhile fails with the edit alert.
			b.Post(new() { ["$ctl01$ctl00"] = "3" }, Target(b, "更新"));
			Assert.Contains("alert('修改失败，请重新提交..')", b.Html);

			b.Click("$Button2");
			Assert.Contains("alert('您的订单已提交成功！我们会尽快处理')", b.Html);
			Assert.DoesNotContain(">粉<", b.Html);
			b.Get("/orderlist.aspx");
			Assert.Contains("定单已提交，等待管理员处理", b.Html);
			string view = "/OrderView.aspx?OrderID=" + Regex.Match(b.Html, "OrderView.aspx\\?OrderID=(\\d+)").Groups[1].Value;
			b.Get(view);
			Assert.Contains("<td>PD007</td><td>真丝围巾</td><td>粉</td><td>L</td><td>61.56</td><td>4</td><td>246.24</td>", b.Html);
			Assert.Contains(">246.24</span>", b.Html);
			// A different member opening the same order sees none of its lines.
			Assert.DoesNotContain("真丝围巾", NewMember(1).Get(view));
		}
	}
}
