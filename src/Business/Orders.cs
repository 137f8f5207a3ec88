/*
 * Keeps each member's shopping cart and turns it into orders, passing parameters to DbHelper as
 * @p0, @p1 and so on in argument order. AddOrders copies all of one user's cart rows into
 * OrderInfo under a new Orders row, then empties that cart. The order detail reads append
 * OwnOrder, so they see only orders whose UserID is the current session's.
 */
using System;
using System.Data;
using System.Web;

namespace Business
{
	/// <summary>
	/// 购物车与订单
	/// </summary>
	public class Orders
	{
		/// <summary>
		/// 加入购物车：数量为 0 时不加入，返回 1；该会员购物车中已有同一商品的同一款式时返回 3，否则加入并返回 1
		/// </summary>
		public int Add_Cart(string userId, string productId, int num, double price, string chima, string mart, string pid)
		{
			if (num == 0)
				return 1;
			// Matches PID and colour only, so the same colour in another size also returns 3 and
			// nothing is inserted.
			if (Convert.ToInt32(DbHelper.GetValue("SELECT COUNT(*) FROM Cart WHERE UserID=@p0 AND PID=@p1 AND mart=@p2", userId, pid, mart)) > 0)
				return 3;
			DbHelper.Execute("INSERT INTO Cart (UserID, ProductID, PID, Num, ProductPrice, chima, mart) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", userId, productId, pid, num, price, chima, mart);
			return 1;
		}

		/// <summary>
		/// 减少库存
		/// </summary>
		public int UpdateStockNumber(string pid, int num)
		{
			return DbHelper.Execute("UPDATE Products SET StockNumber=StockNumber-@p1 WHERE ID=@p0", pid, num);
		}

		public DataTable GetCartList(string userId)
		{
			return DbHelper.GetTable("SELECT * FROM Cart WHERE UserID=@p0 ORDER BY ID", userId);
		}

		public DataTable GetCartInfo(string id)
		{
			return DbHelper.GetTable("SELECT * FROM Cart WHERE ID=@p0", id);
		}

		public int UpdateCart(string id, int num, string chima)
		{
			return DbHelper.Execute("UPDATE Cart SET Num=@p1, chima=@p2 WHERE ID=@p0", id, num, chima);
		}

		/// <summary>
		/// 删除购物车记录，idList 形如 "3,5"
		/// </summary>
		public int DelCart(string idList)
		{
			int n = 0;
			// "3,5" deletes two rows and returns 2; an empty piece, as in "3,", throws after the
			// earlier deletes have run.
			foreach (string id in idList.Split(','))
				n += DbHelper.Execute("DELETE FROM Cart WHERE ID=@p0", Convert.ToInt32(id));
			return n;
		}

		public double GetCartSum(string userId)
		{
			// IFNULL turns the NULL sum of an empty cart into 0.
			return Convert.ToDouble(DbHelper.GetValue("SELECT IFNULL(SUM(ProductPrice*Num), 0) FROM Cart WHERE UserID=@p0", userId));
		}

		/// <summary>
		/// 购物车生成一张订单并清空，成功返回 1，购物车为空返回 0
		/// </summary>
		public int AddOrders(string userId)
		{
			if (GetCartList(userId).Rows.Count == 0)
				return 0;
			// Both statements run as one batch, so last_insert_rowid is the new Orders ID; the
			// unboxing cast needs GetValue to return a boxed long.
			long orderId = (long)DbHelper.GetValue("INSERT INTO Orders (UserID) VALUES (@p0); SELECT last_insert_rowid()", userId);
			// Copying before the DELETE means cart rows go only after their lines exist under
			// order @p1.
			DbHelper.Execute("INSERT INTO OrderInfo (OrderID, ProductID, PID, Num, ProductPrice, chima, mart) SELECT @p1, ProductID, PID, Num, ProductPrice, chima, mart FROM Cart WHERE UserID=@p0; DELETE FROM Cart WHERE UserID=@p0", userId, orderId);
			return 1;
		}

		public DataTable GetOrderListUI(string userId)
		{
			return DbHelper.GetTable("SELECT * FROM Orders WHERE UserID=@p0 ORDER BY ID DESC", userId);
		}

		/// <summary>
		/// 订单明细，只限当前登录会员自己的订单
		/// </summary>
		public DataTable GetOrderInfoListUI(string orderId)
		{
			return DbHelper.GetTable("SELECT * FROM OrderInfo WHERE OrderID=@p0" + OwnOrder + " ORDER BY ID", orderId, CurrentUser());
		}

		public double GetOrderInfoSumUI(string orderId)
		{
			return Convert.ToDouble(DbHelper.GetValue("SELECT IFNULL(SUM(ProductPrice*Num), 0) FROM OrderInfo WHERE OrderID=@p0" + OwnOrder, orderId, CurrentUser()));
		}

		private const string OwnOrder = " AND OrderID IN (SELECT ID FROM Orders WHERE UserID=@p1)";

		private static string CurrentUser()
		{
			// Outside a request HttpContext.Current is null; a missing session value becomes "".
			return Convert.ToString(HttpContext.Current.Session["UserID"]);
		}
	}
}
