/*
 * Shows one order's line items and its formatted total, selected by the OrderID query parameter,
 * on the first load only. Without OrderID nothing is bound. GetProductName and tdsum compute
 * per-row values.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Business;
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	///		OrderView 的摘要说明。
	/// </summary>
	public class OrderView : BasePage
	{
		protected Business.Orders O=new Business.Orders();
		public	  string _URL ="/";
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//只有在第一次加载时执行
			if(!IsPostBack)
			{
				Page_Init();
			}
		}

		public string URL 
		{
			set{_URL=value;}
			get{return _URL;}
		}
		
		public string GetProductName(string productid)
		{
			// Each call creates a new Products object, so a grid of N rows makes N lookups.
			Products p=new Products();
			return p.GetProductName(productid.ToString());
		}
		public void Page_Init()
		{	
            if(Request.QueryString["OrderID"]!=null)
			{
				DataGrid2.DataSource=O.GetOrderInfoListUI(Request.QueryString["OrderID"].ToString());
				DataGrid2.DataBind();

				// The "n" format uses the current culture; for example, 1234.5 becomes "1,234.50"
				// under en-US.
				Label1.Text=O.GetOrderInfoSumUI(Request.QueryString["OrderID"].ToString()).ToString("n");
			}
		}

		public string tdsum(string p,string num)
		{
			// Price parses as double and quantity as Int32, so "12.5" and "3" give 37.5, shown as
			// "37.50"; a quantity such as "2.0" throws FormatException.
			return (Convert.ToDouble(p)*Convert.ToInt32(num)).ToString("n");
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
