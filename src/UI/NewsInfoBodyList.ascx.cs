/*
 * Shows a paged news list, optionally filtered by keyword, in a multi-column DataList, with pager
 * info text for total records, current page and page count. Page_Init takes NCatalogID and keyword
 * from the query string when present, sets the pager's page size and record count, and binds only
 * the current page's rows. CurrentPageIndex must be set before the list query runs, and
 * RecordCount before PageCount is read for the text. On a page-change postback, Page_Init runs
 * once from Page_Load with the old index and again from pager_PageChanged with the new one.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Business;
using Wuqi.Webdiyer;  
using ToolHelper;


namespace PelroDor.UI
{
	/// <summary>
	///		NewsInfoBodyList 的摘要说明。
	/// </summary>
	public class NewsInfoBodyList : BasePage
	{

		protected Business.News N=new Business.News();
		protected Business.NewsCatalog NC=new Business.NewsCatalog();

		private string _PagerShow="0";
		private string _TitleSize="0";
		/// <summary>
		/// Columns the DataList repeats across; "1" gives a single column.
		/// </summary>
		private string _ColCount="1";
		private string _NCatalogID="0";
		private string _PageLinkUrl="/NewsDetail.aspx";
		private string _InfoCount="10";
		private string _TitleImg="·";
		/// <summary>
		/// The default "1" shows full dates, while the other list controls default to hidden dates.
		/// </summary>
		private string _DateStyle="1";
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataList DataList1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			Page_Init();
		}

		public string PagerShow
		{
			set{_PagerShow =value;}
			get{return _PagerShow;}
		}
		public string DateStyle
		{
			set{_DateStyle=value;}
			get{return _DateStyle;}
		}
	
		public string PageLinkUrl
		{
			set{_PageLinkUrl=value;}
			get{return _PageLinkUrl;}
		}

		public string ColCount
		{
			set{_ColCount=value;}
			get{return _ColCount;}
		}

		public string TitleSize
		{
			set{_TitleSize=value;}
			get{return _TitleSize;}
		}

		public string InfoCount
		{
			set{_InfoCount=value;}
			get{return _InfoCount;}
		}


		public string NCatalogID
		{
			set{_NCatalogID=value;}
			get{return _NCatalogID;}
		}

		public string TitleImg
		{
			set{_TitleImg=value;}
			get{return _TitleImg;}
		}


		public string GetTitle(string Title)
		{
			// Titles are truncated only when TitleSize parses to a positive number.
			if (Convert.ToInt32(_TitleSize)>0)
				return new Text().CutString(Title,Convert.ToInt32(_TitleSize));
			else
				return Title;
		}

		public string GetDate(string DateStr)
		{
			DateTime oDateTime=Convert.ToDateTime(DateStr);

			// Unknown codes use the default branch, which gives the same output as "1", and "0"
			// returns an empty string.
			switch(_DateStyle)
			{
				default:
					return (oDateTime.ToString("yyyy-MM-dd"));

				case "0":
					return ("");

				case "1":
					return (oDateTime.ToString("yyyy-MM-dd"));

				case "2":
					return (oDateTime.ToString("yy-MM-dd"));

				case "3":
					return (oDateTime.ToString("MM-dd"));
	
				case "4":
					return (oDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
	
			}

			
		}

		public void Page_Init()
		{		

			// A query-string NCatalogID overrides the configured property for this request.
			if(Request.QueryString["NCatalogID"]!=null)
				_NCatalogID=Request.QueryString["NCatalogID"].ToString();

			// A missing keyword becomes an empty string, and the count and list queries both
			// receive it, so they filter the same way.
			string keyword="";
			if(Request.QueryString["keyword"]!=null)
				keyword=Request.QueryString["keyword"].ToString();

			// With InfoCount "10", each list query asks for at most 10 rows.
			pager.PageSize   =Convert.ToInt32(_InfoCount);//一页显示多少数据
			pager.RecordCount=N.GetNewsInfoCount(keyword,Convert.ToInt32(_NCatalogID));//查询数据库得到记录总数
	
			DataList1.Dispose();

			// Only the rows of the current page index are loaded.
			DataList1.DataSource=N.GetNewsList(keyword,Convert.ToInt32(_NCatalogID),pager.CurrentPageIndex,pager.PageSize);
			DataList1.RepeatColumns=Convert.ToInt32(_ColCount);
			DataList1.DataBind();

				// The first line assigns rather than appends, so each Page_Init call rebuilds the
				// text instead of adding to it.
				pager.CustomInfoText="记录总数：<font color=\"blue\"><b>"+pager.RecordCount.ToString()+"</b></font>";//当你没在前台定义CustomInfoHTML时，它默认显示的效果
				pager.CustomInfoText+=" 当前第 <font color=\"red\"><b>"+pager.CurrentPageIndex.ToString()+"</b></font> 页";
				pager.CustomInfoText+=" 总页数：<font color=\"blue\"><b>"+pager.PageCount.ToString()+"</b></font>";

		}

		#region 换页事件
		private void pager_PageChanged(object src,Wuqi.Webdiyer.PageChangedEventArgs e)
		{

			// The new index must be set before Page_Init, which reads it for the query and the
			// info text.
			pager.CurrentPageIndex=e.NewPageIndex;
			Page_Init();

		}

		#endregion

		public string shownew(DateTime T)
		{
			// Only the date is compared, against the server's local current date; any item from
			// today, at any time, gets the image tag.
			if ((T.Year==DateTime.Now.Year)&&(T.Month==DateTime.Now.Month)&&(T.Day==DateTime.Now.Day))
				return "<img src=\"/images/new.gif\">";
			else
				return "";
		}

		public string showcontent(string a)
		{
			// The string comes back unchanged, and a null argument throws NullReferenceException.
			return a.ToString();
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
			this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		#endregion
	
	}
}
