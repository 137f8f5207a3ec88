/*
 * Shopping cart for the user in Session["UserID"]. Page_Init binds the cart rows to DataGrid2,
 * adding a computed line total. The edit, cancel and update commands, the delete button and the
 * order button each act through Business.Orders and then rebind via Page_Init. The grid footer
 * shows two totals: one from GetCartSum and one recomputed from current product prices. Helper
 * methods format each row's price, name and type from Products and ProductCatalog, and turn lookup
 * failures into placeholder text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Business;
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	/// cart 的摘要说明。
	/// </summary>
	public class cart : BasePage
	{
        #region 字段定义
        protected Business.Orders O = new Orders();
        protected MessageBox MB = new MessageBox();
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid2;
        protected Business.Products P = new Business.Products();
        #endregion
        #region"Parameter" 参数
        /// <summary>
        /// URL
        /// </summary>
        public string URL
        {
            get { return _URL; }
            set { _URL = value;}
        }
        public string _URL = "/";
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Page_Init();
            }
        }
        public string GetChima(string pic)
        {
            try
            {
                // Any exception from Getchima becomes the fixed not-set text instead of breaking
                // the row.
                return new Text().Getchima(pic);
                
            }
            catch
            {
                return "未设定";
            }
        } 
        /// <summary>
        /// 页面数据初始化
        /// </summary>
        public void Page_Init()
        {
			if(Session["UserID"] != null&&Session["UserID"].ToString()!="")
			{
            //订单绑定
            System.Data.DataTable dt = O.GetCartList(Session["UserID"].ToString());
			dt.Columns.Add("pm");
			// The expression column multiplies ProductPrice by num for each row, so a price of
			// 12.5 with num 3 gives 37.5.
			dt.Columns["pm"].Expression="ProductPrice * num";
			DataGrid2.DataSource = dt;
            DataGrid2.DataBind();
			} 
			else
			{
				// Without a logged-in user, the message box sends the visitor to URL, which is "/"
				// unless set.
				MB.submit_box_No("您未登录，请先登录！", URL);
			}
        }
        /// <summary>
        /// 获取产品类型
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public string GetType(string pid)
        {
            Business.ProductCatalog pc = new ProductCatalog();
            try
            {
                // Any failure in the product or catalog lookup, such as a product with no row,
                // returns the deleted-category text.
                return pc.GetCatalogName(Convert.ToInt32(P.GetProductInfo(pid).Rows[0]["CatalogID"]));
            }
            catch
            {
                return "此类别已删除";
            }
        }
		public string GetSaleSum(string pid,string num)
		{
			try
			{
				// Uses the product's current ProductPrice rather than the price stored in the cart
				// row, so 12.5 and "3" give "37.50元". A missing product or a non-integer num gives
				// "--".
				double pri=Convert.ToDouble(P.GetProductInfo(pid).Rows[0]["ProductPrice"])*Convert.ToInt32(num);
				return pri.ToString("n2")+"元";
			}
			catch
			{
				return "--";
			}
		}
        /// <summary>
        /// 获取销售价格
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public string GetSalePrice(string pid)
        {
            try
            {
				double spri=Convert.ToDouble(P.GetProductInfo(pid).Rows[0]["ProductPrice"]);
                return spri.ToString("n2")+"元";
            }
            catch
            {
                return "商品已被删除";
            }
        }
        #region "获取ID列表"
        private string GetDeleteInfoId()
        {
            string InfoIDList = "";
            for (int i = 0; i < DataGrid2.Items.Count; i++)
            {

                // Rows in edit or selected state are skipped along with everything else that is
                // not a plain or alternating item. DataKeys is indexed by the same row index as
                // Items. If keys 11 and 15 are checked the result is "11,15"; if none are checked
                // it is "".
                if ((DataGrid2.Items[i].ItemType == ListItemType.Item)||(DataGrid2.Items[i].ItemType==ListItemType.AlternatingItem))
                {
                    System.Web.UI.WebControls.CheckBox cbInfo1 = (System.Web.UI.WebControls.CheckBox)DataGrid2.Items[i].FindControl("cbInfo");

                    if (cbInfo1.Checked)
                        InfoIDList = InfoIDList + DataGrid2.DataKeys[i].ToString().Trim() + ",";

                }
            }
            return InfoIDList.TrimEnd(',');
        }
        #endregion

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
            this.DataGrid2.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_CancelCommand);
            this.DataGrid2.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_EditCommand);
            this.DataGrid2.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_UpdateCommand);
            this.DataGrid2.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid2_ItemDataBound);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            string infoIDList = GetDeleteInfoId();
            // An empty list means no box was ticked, so only an alert is written and the cart is
            // left unchanged.
            if (infoIDList == "")
                Response.Write("<script language='javascript'>alert('请选择要删除的信息！');</script>");
            else
            {
                O.DelCart(infoIDList);
            	Page_Init();
                
            }
        }
        
        private void Button2_Click(object sender, System.EventArgs e)
        {
            // Submits an order for this user's cart through AddOrders, where 1 means success.
            // Session["UserID"] must be set, because ToString is called on it.
            int i= O.AddOrders(Session["UserID"].ToString()); 
			if(i==1)MB.submit_box_No("您的订单已提交成功！我们会尽快处理");
            else
                MB.submit_box_No("订单提交失败，请重新提交..");
			// The grid is rebound whatever the result, so it shows the cart as it stands after
			// submission.
			Page_Init();
		}
		public string tdsum(string p,string num)
		{
			// Decimal multiplication, so "12.5" and "3" give "37.50" with no binary rounding
			// error. An argument that fails to parse throws.
			return (Convert.ToDecimal(p)*Convert.ToInt32(num)).ToString("n");
		}
        public string GetProductName(string productid)
        {
            Business.Products B_Product = new Business.Products();
            return B_Product.GetProductName(productid.ToString());
        }
		#region"分页部分"
        private void DataGrid2_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The new EditItemIndex only shows on the next bind, which is why Page_Init follows.
            DataGrid2.EditItemIndex = e.Item.ItemIndex;
            Page_Init();
        }

        private void DataGrid2_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            DataGrid2.EditItemIndex = -1;
            Page_Init();
        }
		#endregion
		#region"修改订购量"
		/// <summary>
		/// Same status mapping as in the order form: "2" gives ProductMinNum, "3" gives
		/// ProductMinNumAgent, and any other value gives an empty string.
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
		#endregion
		#region"修改购物车内容"
        private void DataGrid2_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                // Cells 6, 9 and 1 are fixed column positions in the grid. Cell 6 holds the edit
                // row's quantity text box, cell 9 its chima text box, and cell 1 the cart record
                // id.
                string info_num = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[6].Controls[0]).Text;
                string chima = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[9].Controls[0]).Text;
                string info_id = e.Item.Cells[1].Text.ToString();
                string productid;
                //查询产品ID
                productid = O.GetCartInfo(info_id).Rows[0]["ProductID"].ToString();
                //取得产品的起订量
                string min_number;
                // The minimum is always read from ProductMinNum, whatever the user's group.
                min_number=new Products().GetProductInfo(productid).Rows[0]["ProductMinNum"].ToString();
                try
                {
                    // These early returns skip the reset below, so the row stays in edit mode.
                    if(Convert.ToInt32(info_num) < Convert.ToInt32(min_number))
                    {
                        MB.submit_box_No("添加失败，订购数量应大于起定两..");
                        return;
                    }
                }
                catch
                {
                    MB.submit_box_No("添加失败，订购数量应大于起定两..");
                    return;
                }
                O.UpdateCart(info_id, Convert.ToInt32(info_num),chima);
                
            }
            catch
            {
				// Any other failure, such as a missing cart row, shows a generic error. After this
				// catch the edit row is closed and the grid rebound.
				MB.submit_box_No("修改失败，请重新提交..");
            }
            DataGrid2.EditItemIndex = -1;
            Page_Init();
        }
		#endregion
		#region "总计数据"	
		private void DataGrid2_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Totals are written only into the footer row, after the data rows are bound.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                //原价
                double p_TotalMoney = 0;//产品金额
				// Cell 8 shows the stored cart total from GetCartSum.
				p_TotalMoney = Convert.ToDouble(O.GetCartSum(Session["UserID"].ToString()));
                e.Item.Cells[8].Text = "<b>" + p_TotalMoney.ToString("n2")+"元</b>";
				double p_TotalMoney2=0;
				System.Data.DataTable dt = O.GetCartList(Session["UserID"].ToString());
				for(int i=0;i<dt.Rows.Count;i++)
				{
                    try
                    {
                        // Cell 10 sums each product's current price times Num. Rows whose product
                        // lookup fails add nothing, so prices 10 and 20 with Num 3 and 1 give
                        // "50.00元".
                        p_TotalMoney2 = p_TotalMoney2 + Convert.ToDouble(new Products().GetProductInfo(dt.Rows[i]["Productid"].ToString()).Rows[0]["ProductPrice"]) * Convert.ToDouble(dt.Rows[i]["Num"]);
                    }
                    catch
                    {}
					
				}
				e.Item.Cells[10].Text = "<b>"+p_TotalMoney2.ToString("n2")+"元</b>";
            }
		}
		#endregion
	}
}
