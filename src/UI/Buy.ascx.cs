/*
 * Product order form for a logged-in user. On first load it reads the product row named by the PID
 * query value and fills the labels: name, code, minimum quantity, stock and discounted price. It
 * also saves the stock in ViewState. The button checks the typed quantity against the minimum and
 * the saved stock, adds the item through Orders.Add_Cart and lowers stock when the add succeeds.
 * The price sent to the cart is Label5's text, so Page_Init must have filled it. Without
 * Session["UserID"], the visitor gets an alert and a redirect to the site root.
 */
using ToolHelper;
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using Business;
using System.Web.Security;
namespace PelroDor.UI
{
	/// <summary>
	/// Buy 的摘要说明。
	/// </summary>
	public class Buy : BasePage
	{
        /// <summary>
        /// Stock count taken on first load and carried across postbacks in ViewState. It reads as
        /// "0" when never set, and every positive quantity then fails the stock check.
        /// </summary>
        private string StockNumber
        {
            get { object o = ViewState["StockNumber"]; if (o != null) return o.ToString(); return "0"; }
            set { ViewState["StockNumber"] = value; }
        }
		protected MessageBox MB=new MessageBox();
		protected global::System.Web.UI.WebControls.Button Button1;
		protected Business.Products N= new Business.Products();
		protected global::System.Web.UI.WebControls.TextBox Num;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.Label Label4;
		protected global::System.Web.UI.WebControls.Label ProductPic;
		protected global::System.Web.UI.WebControls.TextBox mart;
		protected global::System.Web.UI.WebControls.Label Label5;
		protected global::System.Web.UI.WebControls.Label Label9;
		protected global::System.Web.UI.HtmlControls.HtmlTableRow Regie;
		protected global::System.Web.UI.HtmlControls.HtmlTableRow Agent;
        
        protected global::System.Web.UI.WebControls.Label stock;
        
        protected global::System.Web.UI.WebControls.Label yanse;
        protected global::System.Web.UI.WebControls.Label chima;

        #region"Parameter" 参数
        /// <summary>
        /// URL
        /// </summary>
        public string URL
        {
            get { return _URL; }
            set { _URL = value;}
        }
		public string _URL="member_product.aspx";
		#endregion
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Labels are filled only on the first request. Postbacks rely on their text coming
            // back from view state.
            if(!Page.IsPostBack)
            {
				Page_Init();
                InitPrice();
            }
        }
        /// <summary>
        /// 页面数据初始化
        /// </summary>
        public void Page_Init()
        {
			if(Session["UserID"] != null)
			{
            Business.Products B_Product = new Business.Products();
			// Every value is read from Rows[0], so a PID with no product row throws. A missing PID
			// converts to 0.
			string productname = B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductName"].ToString();
			string productid = B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductID"].ToString();
            string ProductPrice = B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPrice"].ToString();
            // Label9 holds the minimum order quantity. It also prefills the quantity box and is
            // the lower bound checked in Button1_Click.
            Label9.Text = B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductMinNum"].ToString();
            stock.Text = B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["StockNumber"].ToString();
            double money = Convert.ToDouble(B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPrice"]);
            Label4.Text = money.ToString("n");
			Num.Text = Label9.Text.ToString();
			System.Data.DataTable pd = N.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"]));
			int hy;
			// hy is the percentage discount of the user's group, found from the GroupID on the
			// user's record.
			hy=new Business.UserGroup().GetUserGroupDis(Convert.ToInt32(new Business.User().GetUserInfo((Session["UserID"].ToString())).Rows[0]["GroupID"]));
            //计算库存量
            StockNumber = stock.Text;
			// The sale price applies three percentages in turn: the session discount dis, the
			// catalog discount and the group discount hy. A price of 200 with 90, 80 and 95 gives
			// 200×0.90=180, then ×0.80=144, then ×0.95=136.8, shown as "136.80".
			int dis = 100;
			dis = Convert.ToInt32(Session["dis"]);
			int catalogDis= 100;
			//加入类别折扣
			catalogDis=B_Product.GetCatalogDis(Convert.ToInt32(B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["CatalogID"].ToString()));
			//加入会员价折扣
			double  money2=Convert.ToDouble(ProductPrice)*dis/100*catalogDis/100*hy/100;
			//背景部分价格显示
			if(Convert.ToDouble(B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductRegiePrice"])>0)
			{
				// When ProductRegiePrice is positive, that price with only the session discount
				// replaces the computed one. Label5 shows whichever price was chosen.
				double reg = Convert.ToDouble(pd.Rows[0]["ProductRegiePrice"])*dis/100;
				Label5.Text =reg.ToString("n");}
			else{Label5.Text=money2.ToString("n");}
			Label1.Text = productid;
			Label2.Text = productname;
			// ProductPic shows the Getchima form of the ProductPic column. chima keeps the raw
			// value, which is what Add_Cart receives.
			ProductPic.Text = new Text().Getchima(B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPic"].ToString());
			chima.Text= B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPic"].ToString();
			yanse.Text=B_Product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["yanse"].ToString();
			}
			else
			{
				// After the alert, a zero-second refresh goes to "/". Response.End keeps the rest
				// of the page from running.
				Response.Write("<script>alert('登录超时，请重新登陆!')</script><meta http-equiv=\"refresh\" content=\"0;URL=/\" />");
				Response.End();
			}
        }
		/// <summary>
		/// Maps the group status from GetUserGroupStatic to a minimum-quantity column name: "2"
		/// gives ProductMinNum, "3" gives ProductMinNumAgent, and any other value gives an empty
		/// string.
		/// </summary>
		private string InitMinNum()
		{
			string userStatic=new User().GetUserGroupStatic().ToString();
			string sPri="";
			switch(userStatic)
			{
				
				case "2":
					sPri="ProductMinNum";
					break;
				case "3":
					sPri="ProductMinNumAgent";
					break;
			}
			return sPri;
		}
		private void InitPrice()
		{
			// Status "2" hides the Agent row and "3" hides the Regie row. Any other value leaves
			// both rows visible.
			string userStatic=new User().GetUserGroupStatic().ToString();
			switch(userStatic)
			{
				
				
				case "2":
					Agent.Visible=false;
					break;
				case "3":
					Regie.Visible=false;
					break;
			}
		}
		private string GetPrice()
		{
			string sPrice="0";
			
			sPrice=Label5.Text;
			return sPrice;

		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}

        private void Button1_Click(object sender, System.EventArgs e)
        {
            //登录超时
            if (Session["UserID"] == null)
            {
                // With the session gone, Page_Init writes the alert and ends the response, so the
                // checks below never run.
                Page_Init();
                return;
            }
            try
            {
                // A quantity below the minimum in Label9 is rejected with this message. Text that
                // is not an integer is rejected with the same message.
                if (Convert.ToInt32(Num.Text) < Convert.ToInt32(Label9.Text))
                {
                    MB.submit_box_No("添加失败，订购数量应大于起定量..");
                    return;
                }
            }
            catch(Exception ee)
            {
                MB.submit_box_No("添加失败，订购数量应大于起定量..");
                return;
            }
            try
            {
                // The quantity is compared with the ViewState copy of stock from first load, not
                // with a fresh read.
                if (Convert.ToInt32(Num.Text) > Convert.ToInt32(StockNumber))
                {
                    MB.submit_box_No("添加失败，当前剩余库存量为" + StockNumber + "..");
                    return;
                }

            }
            catch
            {
                MB.submit_box_No("添加失败，当前剩余库存量为" + StockNumber + "..");
                return;
            }
            int bb;
            Business.Orders B_Order= new Orders();
            // Add_Cart returns 1 on success and 3 when the product is already in the cart in
            // another style. Any other value is treated as failure.
            bb = B_Order.Add_Cart(HttpUtility.UrlDecode(Session["UserID"].ToString()), Label1.Text.ToString(), Convert.ToInt32(Num.Text), Convert.ToDouble(GetPrice()), chima.Text.ToString(),mart.Text.ToString(),Request.QueryString["PID"]);
            if(bb==1)
            {
                // Stock is reduced by the ordered quantity only after the cart insert returned 1.
                B_Order.UpdateStockNumber(Request.QueryString["PID"],Convert.ToInt32(Num.Text));
                MB.submit_box_No("已成功将此信息添加到购物车中！");
            }
            else if (bb == 3)
                MB.submit_box_No("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量");
            else
            MB.submit_box_No("添加失败，请重新提交..");
        }
		
	}
}
