/*
 * Lists the catalogs returned for NCatalogID in a DataList, laid out in ColCount columns. It
 * rebinds on every request, postbacks included. GetTitle bolds the entry whose id matches the
 * NCatalogID query value. When that value is absent, it bolds the first row of the same table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Business;

namespace PelroDor.UI
{
	/// <summary>
	/// NewsCatalogList 的摘要说明。
	/// </summary>
	public class NewsCatalogList : BasePage
	{
		protected NewsCatalog NC = new NewsCatalog();
		#region"Parameter" 参数
		protected global::System.Web.UI.WebControls.DataList DataList1;
		private string _ColCount = "0";
		private string _PageLinkUrl = "/newslist.aspx";
		private string _CatalogID = "0";
		private string _TitleImg="·";
		/// <summary>
		/// 显示列数，为0表示文本直线显示
		/// </summary>
		public string ColCount
		{
			get { return _ColCount; }
			set { _ColCount = value;}
		}
		/// <summary>
		/// 标题前缀图片，默认为圆点.
		/// </summary>
		public string TitleImg
		{
			get { return _TitleImg; }
			set { _TitleImg = value;}
		}
		/// <summary>
		/// 链接地址。
		/// </summary>
		public string PageLinkUrl
		{
			get { return _PageLinkUrl; }
			set { _PageLinkUrl = value;}
		}
		/// <summary>
		/// 父级分类ID
		/// </summary>
		public string NCatalogID
		{
			get { return _CatalogID; }
			set { _CatalogID = value;}
		}
		#endregion
		#region 页面初始化及控件事件处理
		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面

			Page_Init();
		}
		/// <summary>
		/// 页面数据初始化
		/// </summary>
		public void Page_Init()
		{
			System.Data.DataTable dt = NC.GetCatalogTable(Convert.ToInt32(NCatalogID));
			DataList1.DataSource=dt;
			DataList1.DataBind();
			// RepeatColumns is used when the list renders, so setting it after DataBind still
			// takes effect. A ColCount that is not an integer throws here.
			DataList1.RepeatColumns=Convert.ToInt32(_ColCount);
		}
		public string GetTitle(string title,string id)
		{
			// Example: with NCatalogID=5 in the query, only the item whose id is exactly "5" comes
			// back as "<b>title</b>". The comparison is on strings, so "05" would not match.
			if(Request.QueryString["NCatalogID"]!=null)
			{
				if(Request.QueryString["NCatalogID"].ToString()==id)
					return "<b>"+title+"</b>";
				else
					return title;
			}
			else
			{
				// Without the query value, the table is loaded again on each call, and the first
				// column of its first row decides which title is bold. An empty table throws on
				// Rows[0].
				System.Data.DataTable dt = NC.GetCatalogTable(Convert.ToInt32(NCatalogID));
				if(id==dt.Rows[0][0].ToString())
					return "<b>"+title+"</b>";
				else
					return title;
			}
		}
		#endregion

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
