/*
 * Lists the signed-in user's orders on the first load, using Session UserID. Without a non-empty
 * UserID, it shows a message box that links to URL instead. stateshow turns each order's state
 * into status text.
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
	///		orderlist 的摘要说明。
	/// </summary>
	/// 
	public class orderlist : BasePage
	{
		protected Business.Orders O=new Business.Orders();
		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		/// <summary>
		/// Redirect target for the not-logged-in message; defaults to "/".
		/// </summary>
		public string	  _URL="/";
		protected System.Web.UI.WebControls.DataGrid DataGrid2;


		private void Page_Load(object sender, System.EventArgs e)
		{
			//只有在第一次加载时执行
			if(!IsPostBack)
			{
				Page_Init();
			}
		}

		public string stateshow(string orderstate,string send_date,string Mart)
		{
			// Only "0" counts as pending. Any other value, including empty, is treated as shipped
			// and shows send_date and Mart.
			if(orderstate=="0")
			{
				return "定单已提交，等待管理员处理";
			}
			else
			{
				return "已发货，发货时间为："+send_date.ToString()+" 管理员备注："+Mart;
			}
			
		}

		public string URL 
		{
			set{_URL=value;}
			get{return _URL;}
		}
		
		public void Page_Init()
		{	

			// Both a missing and an empty UserID count as not logged in.
			if(Session["UserID"]!=null && Session["UserID"].ToString()!="")
			{
				DataGrid2.DataSource=O.GetOrderListUI(Session["UserID"].ToString());
				DataGrid2.DataBind();
			}
			else
			{
				MB.submit_box_No("您未登录，请先登录！",URL);
			}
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
