/*
 * Shows one product's details and adds it to the shopping cart, one cart line per colour.
 * Page_Load runs Page_Init on every request, postbacks included. Page_Init loads the product row,
 * fills the labels and builds a quantity textbox per colour inside Panel1. It also keeps the stock
 * count in view state and computes the user's unit price into the price field. Button1_Click
 * relies on that run having happened earlier in the same request: it finds the rebuilt textboxes
 * by ID, checks their sum against the stored stock, then calls Orders.Add_Cart and
 * UpdateStockNumber per colour.
 */
namespace PelroDor.UI
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Business;
    using ToolHelper;

    public class ProductDetail2 : BasePage
    {
        protected Label ProductTitle;
        protected Label ProductSource;
        protected Label CatalogName;
        protected Label ProductContent;
        protected Label Case_pic;
        protected Label CaseContent;
        protected Label Title;
        protected Label chengfen;
        protected Label dinghuojia;
        protected Label lingshoujia;
        protected Label productid;
        protected TextBox Num;
        protected Label Label9;
        protected Label stock;
        protected TextBox mart;
        protected System.Web.UI.WebControls.Image Product_pic;
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected Label guige;
        protected Button Button1;
        protected Label buymarket;
        protected Label disprice;
        protected Label yanse;
        protected Label chima;
        protected Panel Panel1;
        protected Label yanse_num_str;
        /// <summary>
        /// Kept in view state so the click handlers compare against the stock read when the page
        /// was built. Before the first assignment it reads as "0", so any positive quantity would
        /// fail the stock check.
        /// </summary>
        private string StockNumber
        {
            get { object o = ViewState["StockNumber"]; return (o != null) ? o.ToString() : "0"; }
            set { ViewState["StockNumber"] = value; }
        }


        private void Page_Load(object sender, EventArgs e)
        {
            Page_Init();
        }
        /// <summary>
        /// Product id used only when the query string has no PID; a host page can set it through
        /// SID.
        /// </summary>
        public string _ID = "0";
        public string SID
        {
            get { return this._ID; }
            set { _ID = value; }
        }
        public string CID = "";

        public string ProductPrice = "0";
        public string ProductPrice2 = "0";

        public string pp = "0";
        /// <summary>
        /// Discounted unit price as text, written in Page_Init and read through GetPrice. It is a
        /// plain field, not view state, so on a postback it holds a value only because Page_Init
        /// runs again during Load, before the click event.
        /// </summary>
        private string price = "0";

        public void Page_Init()
        {

            // The query string wins over SID. Either value must be an integer string, or
            // Convert.ToInt32 throws before any label is filled.
            string PID = "";
            if (Request.QueryString["PID"] != null)
            {
                PID = Request.QueryString["PID"].ToString();
            }
            else
            {
                PID = _ID;
            }
            Products N = new Products();
            DataTable dt = N.GetProductInfo(Convert.ToInt32(PID));
            // Every read below takes Rows[0], so the lookup must return at least one row for this
            // id.
            if (dt.Rows[0]["ProductName"] != null)
                ProductTitle.Text = dt.Rows[0]["ProductName"].ToString();
            

            // Both labels take the ProductPic column; chima's text is later sent to Add_Cart as a
            // per-line attribute in Button1_Click.
            guige.Text = dt.Rows[0]["ProductPic"].ToString();
            chima.Text = dt.Rows[0]["ProductPic"].ToString();
            if (dt.Rows[0]["productid"] != null)
                productid.Text = dt.Rows[0]["productid"].ToString();
            if (dt.Rows[0]["disprice"] != null)
                disprice.Text = dt.Rows[0]["disprice"].ToString();
            if (dt.Rows[0]["ProductContent"] != null)
                ProductContent.Text = dt.Rows[0]["ProductContent"].ToString();
            if (dt.Rows[0]["ProductPrice"] != null)
            {

                // Format "n" adds group separators and two decimals in the current culture, so
                // 1234.5 shows as 1,234.50 after the currency sign.
                double dangjia = Convert.ToDouble(dt.Rows[0]["ProductPrice"]);
                lingshoujia.Text = "￥" + dangjia.ToString("n");
            }

            if (dt.Rows[0]["ProductPrice"] != null && dt.Rows[0]["yanse"] != null)
            {
                
                // The colour column is a '/'-separated list. "Red/Blue/Black" gives three entries
                // and so three textboxes, yanse_0 to yanse_2.
                string[] sArray1 = dt.Rows[0]["yanse"].ToString().Split('/');
                // Keeps the raw list in a label so Button1_Click can split it the same way and
                // know how many textboxes to look up.
                yanse_num_str.Text = dt.Rows[0]["yanse"].ToString();
                for (int i = 0; i < sArray1.Length; i++)
                {
                    TextBox tb = new TextBox();
                    Label lb = new Label();
                    Label lb1 = new Label();
                    tb.Text = "0";
                    // Button1_Click finds these textboxes by this exact ID pattern, so the two
                    // must change together.
                    tb.ID = "yanse_" + i.ToString();
                    tb.EnableViewState = true;
                    tb.Width = 50;
                    lb.Text = sArray1[i].ToString();
                    // Even entries end with spaces and odd entries with a line break, which lays
                    // the colours out two per line.
                    if (i % 2 == 0)
                    {
                        lb1.Text = "手  ";
                    }
                    else
                    {
                        lb1.Text = "手<br>";
                    }

                    Panel1.Controls.Add(lb);
                    Panel1.Controls.Add(tb);
                    Panel1.Controls.Add(lb1);
                }
            }


            if (dt.Rows[0]["chengfen"] != null)
                chengfen.Text = dt.Rows[0]["chengfen"].ToString();

            if (dt.Rows[0]["PicPath"] != null && dt.Rows[0]["PicPath"].ToString() != "")
            {
                Product_pic.Visible = true;
                Product_pic.ImageUrl = dt.Rows[0]["PicPath"].ToString();
            }
            Label9.Text = dt.Rows[0]["ProductMinNum"].ToString();
            pp = dt.Rows[0]["ProductPic"].ToString();
            // The read counter is raised on every request that runs Page_Init, postbacks included.
            // The two queries after it read the row again after this update.
            N.UpdateProductReadCount(Convert.ToInt32(PID));
            Label9.Text = N.GetProductInfo(Convert.ToInt32(PID)).Rows[0]["ProductMinNum"].ToString();
            stock.Text = N.GetProductInfo(Convert.ToInt32(PID)).Rows[0]["StockNumber"].ToString();

            StockNumber = stock.Text;

            // A positive ProductRegiePrice is scaled only by the session discount, which defaults
            // to 100 (no change) when none is stored. For example, 200 at a discount of 90 gives
            // 200 * 90 / 100 = 180.
            if (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) > 0)
            {
                int dis = 100;
                if (Session["dis"] != null)
                    dis = Convert.ToInt32(Session["dis"]);
                double dangjia = Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) * dis / 100;
                buymarket.Text = "￥" + dangjia.ToString("n");
                price = dangjia.ToString();
            }
            else
            { 
                // Otherwise ProductPrice is scaled by three percentages: session, catalog and user
                // group. Any failure in the group lookup, such as no user in session or no
                // matching row, leaves GroupDis at 100.
                UserGroup UG = new UserGroup();
                int GroupDis = 100;
                try
                {
                    GroupDis = UG.GetUserGroupDis(Convert.ToInt32(new User().GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"]));
                }
                catch
                {
                }

                int CatalogDis = N.GetCatalogDis(Convert.ToInt16(dt.Rows[0]["Catalogid"]));
                int dis = Convert.ToInt32(Session["dis"]);
                // Worked case: price 100, session 90, catalog 80 and group 95 give 100 * 0.9 * 0.8
                // * 0.95 = 68.4.
                double dangjia = Convert.ToDouble(dt.Rows[0]["ProductPrice"]) * dis / 100.0 * CatalogDis / 100.0 * GroupDis / 100.0;
                buymarket.Text = "￥" + dangjia.ToString("n");
                price = dangjia.ToString();
            }
            // Shows the undiscounted ProductPrice next to the discounted figure in buymarket.
            dinghuojia.Text = "￥" + Convert.ToDouble(dt.Rows[0]["ProductPrice"]).ToString("n");
        }

        /// <summary>
        /// Maps the user's group code to the name of a minimum-quantity column. "2" gives
        /// ProductMinNum, "3" gives ProductMinNumAgent, and any other code gives an empty string.
        /// </summary>
        private string InitMinNum()
        {
            string tp = new User().GetUserGroupStatic().ToString();
            string MinNum = "";
            switch (tp)
            {
                case "2":
                    MinNum = "ProductMinNum";
                    break;

                case "3":
                    MinNum = "ProductMinNumAgent";
                    break;
            }
            return MinNum;
        }


        private string GetPrice()
        {
            return price;

        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器 
        ///		修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);

            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Single-quantity way of adding to the cart. Num must parse to a non-negative integer no
        /// larger than the stored stock. An empty or non-numeric value lands in the catch and shows
        /// the stock message.
        /// </summary>
        private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                        if (Convert.ToInt32(Num.Text) < 0)
                        {
                            MB.submit_box_No("添加失败，请重新提交..");
                            return;
                        }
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
            Orders O = new Orders();
            // Sends an empty string where Button1_Click sends chima, and the mart text where it
            // sends a colour name. Result 1 means added, 3 gets the message about the same product
            // in another style, and any other code is reported as a failure.
            int result = O.Add_Cart(HttpUtility.UrlDecode(Session["UserID"].ToString()), productid.Text.ToString(), Convert.ToInt32(Num.Text), Convert.ToDouble(GetPrice()), "", mart.Text.ToString(), Request.QueryString["PID"]);
            O.UpdateStockNumber(Request.QueryString["PID"], Convert.ToInt32(Num.Text));
            if (result == 1)
                MB.submit_box_No("已成功将此信息添加到购物车中！", HttpContext.Current.Request.Url.ToString());
            else if (result ==3)
                MB.submit_box_No("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量", HttpContext.Current.Request.Url.ToString());
            else
                MB.submit_box_No("添加失败，请重新提交..", HttpContext.Current.Request.Url.ToString());

        }

        /// <summary>
        /// Adds one cart line per colour. With no session user it returns at once without a
        /// message.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            //登录超时，由页面提示登录
            if (Session["UserID"] == null)
                return;
            // Num is checked against stock first. If Num is empty or not a number, the catch shows
            // the stock message and nothing is added.
            try
            {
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
            Orders O = new Orders();
            string[] sArray1 = yanse_num_str.Text.Split('/');
            int result= 1;
            int[] nums = new int[sArray1.Length];
            int total = 0;
            // All colour quantities are parsed and checked before any cart write, so one bad or
            // negative entry rejects the whole request with nothing added.
            for (int i = 0; i < sArray1.Length; i++)
            {
                TextBox l = (TextBox)Panel1.FindControl("yanse_" + i);
                int mm;
                if (!int.TryParse(l.Text, out mm) || mm < 0)
                {
                    MB.submit_box_No("添加失败，请重新提交..");
                    return;
                }
                nums[i] = mm;
                total += mm;
            }
            // The sum across colours must fit the stock. With 10 in stock, 4 + 7 = 11 is rejected
            // even though each value alone fits.
            if (total > Convert.ToInt32(StockNumber))
            {
                MB.submit_box_No("添加失败，当前剩余库存量为" + StockNumber + "..");
                return;
            }
            // Every colour goes to Add_Cart, zero quantities included. Stock is reduced only for
            // lines that return 1. result keeps the first code other than 1, so later failures do
            // not overwrite it.
            for (int i = 0; i < sArray1.Length; i++)
            {
                int mm = nums[i];

                //减少库存；有一种颜色未加入时提示其结果
                int r = O.Add_Cart(HttpUtility.UrlDecode(Session["UserID"].ToString()), productid.Text.ToString(), mm,
                    Convert.ToDouble(GetPrice()), chima.Text.ToString(),sArray1[i].ToString(), Request.QueryString["PID"]);
                if (r == 1)
                    O.UpdateStockNumber(Request.QueryString["PID"], mm);
                else if (result == 1)
                    result = r;
            }
           
            // The message reflects that first failing code; lines added earlier in the loop stay
            // in the cart.
            if (result == 1)
                MB.submit_box_No("已成功将此信息添加到购物车中！", HttpContext.Current.Request.Url.ToString());
            else if(result==3)
                MB.submit_box_No("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量", HttpContext.Current.Request.Url.ToString());
            else
                MB.submit_box_No("添加失败，请重新提交..", HttpContext.Current.Request.Url.ToString());


        }
    }
}
