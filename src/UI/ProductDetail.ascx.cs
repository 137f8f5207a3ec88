/*
 * Shows one product's details: name, HTML-decoded content, a linked picture and previous/next
 * links, then increments the product's read count. The product ID comes from the ID query
 * parameter, or else from the SID property. All steps sit in one try block, so any failure
 * (non-numeric ID, missing row, missing column) shows one message box and skips the remaining
 * steps, including the read-count update. Page_Load runs Page_Init on every load, postbacks
 * included.
 */
using System;
using System.Data;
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
	///		ProductDetail 的摘要说明。
	/// </summary>
	public class ProductDetail : BasePage
	{

		/// <summary>
		/// Backs SID and is used only when the query string has no ID.
		/// </summary>
		public string _ID="0";
		protected System.Web.UI.WebControls.Label ProductTitle;
		protected System.Web.UI.WebControls.Label ProductSource;
		protected System.Web.UI.WebControls.Label CatalogName;
		protected System.Web.UI.WebControls.Label ProductContent;
		protected System.Web.UI.WebControls.Label Product_pic;
		protected System.Web.UI.WebControls.Label Case_pic;
		protected System.Web.UI.WebControls.Label CaseContent;
		protected System.Web.UI.WebControls.Label Title;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		public string CID="";
		public string ProductPrice="0";
		public string ProductPrice2="0";
		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		/// <summary>
		/// Public field filled from the ProductPic column in Page_Init.
		/// </summary>
		public string pp="0";
		

		private void Page_Load(object sender, System.EventArgs e)
		{
			Page_Init();
			
		}

		public string SID
		{
			set{_ID=value;}
			get{return _ID;}

		}

		//这个函数是用来给初始值的
		public void Page_Init()
		{
			string ProductID;
			if(Request.QueryString["ID"]!=null)
				ProductID=Request.QueryString["ID"].ToString();
			else
				ProductID=_ID;

			try{
				Products p=new Products();
				ProductCatalog pc=new ProductCatalog();
				DataTable pinfo=p.GetProductInfo(Convert.ToInt32(ProductID));
				// An empty string means there is no neighbouring product, and the matching link is
				// disabled.
				string NID=p.GetProductPreviousInfo(Convert.ToInt32(ProductID));
				string NID2=p.GetProductNextInfo(Convert.ToInt32(ProductID));

				// The links reuse the current path with only ?id=, so other query parameters are
				// dropped.
				if(NID!="")
					HyperLink1.NavigateUrl=System.Web.HttpContext.Current.Request.Url.AbsolutePath.ToString()+"?id="+NID;
				else
					HyperLink1.Enabled=false;

				if(NID2!="")
					HyperLink2.NavigateUrl=System.Web.HttpContext.Current.Request.Url.AbsolutePath.ToString()+"?id="+NID2;
				else
					HyperLink2.Enabled=false;
				
				// A DBNull cell passes this check and renders as empty text.
				if(pinfo.Rows[0]["ProductName"]!=null)
					ProductTitle.Text=pinfo.Rows[0]["ProductName"].ToString();

				// The content is HTML-decoded, then CRLF pairs and question marks are replaced
				// with spaces.
				if(pinfo.Rows[0]["ProductContent"]!=null)
					ProductContent.Text=System.Web.HttpContext.Current.Server.HtmlDecode(pinfo.Rows[0]["ProductContent"].ToString()).Replace("\r\n"," ").Replace("?"," ");
				
				// The picture appears only when PicPath is non-empty; the ProductPrice test passes
				// for any existing column.
				if(pinfo.Rows[0]["ProductPrice"]!=null && pinfo.Rows[0]["PicPath"]!=null && pinfo.Rows[0]["PicPath"].ToString()!="")
					Product_pic.Text="<a href=\""+pinfo.Rows[0]["PicPath"].ToString()+"\" target=\"_blank\"><img border=\"0\"  src=\""+pinfo.Rows[0]["PicPath"].ToString()+"\"></a>";

				// If the ProductPic column is missing, an exception is thrown here and handled by
				// the catch below.
				pp=pinfo.Rows[0]["ProductPic"].ToString();

				// Runs only after every earlier step succeeds, and again on each postback.
				p.UpdateProductReadCount(Convert.ToInt32(ProductID));
			}catch
			{
				// Any exception type leads to this same message.
				MB.submit_box_No("参数错误！");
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
