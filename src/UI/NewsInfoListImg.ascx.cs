/*
 * Builds HTML for a list of linked thumbnail images from one catalog and writes it into a Literal.
 * On the first request only, Page_Init takes CatalogID from the query string when present, fetches
 * the image news table and examines at most InfoCount rows. It emits one linked image per row that
 * has a small picture path. An empty table shows a fixed message instead.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Business;
using Wuqi.Webdiyer;  
using ToolHelper;


namespace PelroDor.UI
{
	/// <summary>
	///		NewsInfoListImg 的摘要说明。
	/// </summary>
	public class NewsInfoListImg : BasePage
	{

		protected Business.News N=new Business.News();

		private string _ImgWidth="120";
		private string _ImgHeight="80";
		/// <summary>
		/// A CatalogID query parameter overrides this value.
		/// </summary>
		private string _CatalogID="0";
		private string _PageLinkUrl="/NewsDetail.aspx";
		private string _InfoCount="10";

		protected System.Web.UI.WebControls.Panel Panel1;
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.Literal NewsList;
		protected System.Web.UI.WebControls.TextBox keyword;
		protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			
			// Postbacks do not rebuild the list.
			if(!Page.IsPostBack )
				Page_Init();
			
		}

		public string ImgWidth
		{
			set{_ImgWidth=value;}
			get{return _ImgWidth;}
		}

		public string ImgHeight
		{
			set{_ImgHeight=value;}
			get{return _ImgHeight;}
		}
	
		public string PageLinkUrl
		{
			set{_PageLinkUrl=value;}
			get{return _PageLinkUrl;}
		}

		public string InfoCount
		{
			set{_InfoCount=value;}
			get{return _InfoCount;}
		}

		public string CatalogID
		{
			set{_CatalogID=value;}
			get{return _CatalogID;}
		}



		public void Page_Init()
		{		
			StringBuilder sb=new StringBuilder();

			if(Request.QueryString["CatalogID"]!=null)
				_CatalogID=Request.QueryString["CatalogID"].ToString();

			DataTable dt=N.GetNewsListImg(Convert.ToInt32(_CatalogID));

			int Rc=0;

			// Rc is the smaller of InfoCount and the row count; InfoCount "10" gives 4 with 4 rows
			// and 10 with 25 rows.
			if(Convert.ToInt32(_InfoCount)>dt.Rows.Count)
				Rc=dt.Rows.Count;
			else
				Rc=Convert.ToInt32(_InfoCount);

			if(dt.Rows.Count>0)
			{
				// Rows without a picture still count toward Rc, so 10 examined rows with 3 empty
				// paths produce 7 images.
				for(int i=0;i<Rc;i++)
				{
					// A DBNull cell converts to an empty string, so the second test also rejects
					// null-valued paths.
					if(dt.Rows[i]["SPicPath"]!=null && dt.Rows[i]["SPicPath"].ToString()!="")
						sb.Append("<div id=\"newspicbox\"><a href=\""+PageLinkUrl+"?id="+dt.Rows[i]["ID"].ToString()+"\" title=\""+dt.Rows[i]["NewsTitle"].ToString()+"\" target=\"_blank\"><img width=\""+_ImgWidth+"\" height=\""+_ImgHeight+"\" border=\"0\" src=\""+dt.Rows[i]["SPicPath"].ToString()+"\"></a></div>");
				}

				// If every examined row lacks a picture, the Literal gets an empty string, not the
				// message.
				NewsList.Text=sb.ToString();
			}else
			{
				// This runs only when the table has zero rows.
				NewsList.Text="暂无图片信息!";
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
