/*
 * Shows one news item. The ID query value picks the record, or, if absent, the top news ID of the
 * CID catalog. Each label present in the markup is filled from that record, and a picture tag is
 * written only when PicPath is non-empty. The read count is then raised. This runs on every load,
 * postbacks included, so each postback also raises the count.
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
	/// NewsDetail 的摘要说明。
	/// </summary>
	public class NewsDetail : BasePage
	{
		protected MessageBox MB = new MessageBox();
		protected global::System.Web.UI.WebControls.Label ReadCount;
		protected global::System.Web.UI.WebControls.Label NewsTitle;
		protected global::System.Web.UI.WebControls.Label NewsSource;
		protected global::System.Web.UI.WebControls.Label NewsContent;
		protected global::System.Web.UI.WebControls.Label CreateTime;
		protected global::System.Web.UI.WebControls.Label news_pic;
		#region"Parameter" 参数
		/// <summary>
		/// 当前新闻分类
		/// </summary>
		public string _CID="0";
		public string CID
		{
			get { return _CID; }
			set { _CID = value;}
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
		/// 
		public void Page_Init()
		{
			string newsId;
			Business.News B_News = new Business.News();
                // GetTopNewsID is called before the try block, so its failures do not reach the
                // parameter-error message below.
                if (Request.QueryString["ID"] != null)
                    newsId = Request.QueryString["ID"].ToString();
                else
                    newsId = B_News.GetTopNewsID(_CID.ToString()).ToString();
			
            try
            {
                System.Data.DataTable dt;
                dt = B_News.GetNewsInfo(Convert.ToInt32(newsId));
				// Each label is checked for null so that markup leaving out some of these controls
				// still loads.
				if(NewsTitle!=null)
					NewsTitle.Text = dt.Rows[0]["NewsTitle"].ToString();
				if(NewsSource!=null)
					NewsSource.Text = dt.Rows[0]["NewsSource"].ToString();
				if(NewsContent!=null)
					NewsContent.Text = dt.Rows[0]["NewsContent"].ToString();
				if(CreateTime!=null)
					CreateTime.Text = Convert.ToDateTime(dt.Rows[0]["CreateTime"]).ToString("yyyy-MM-dd");
				if(ReadCount!=null)
					ReadCount.Text = dt.Rows[0]["ReadCount"].ToString();
				if(news_pic!=null&&dt.Rows[0]["PicPath"].ToString()!="")
				{
					news_pic.Visible=true;
					news_pic.Text="<img src=\""+dt.Rows[0]["PicPath"].ToString()+"\">";
				}
                // The count is raised after the labels are filled, so ReadCount shows the value
                // before this visit.
                B_News.UpdateNewsReadCount(Convert.ToInt32(newsId));                
            }
            catch
            {
				// A non-numeric ID, no matching row or any other failure in the block shows a
				// parameter-error box instead of the news.
				MB.submit_box_No("参数错误！");
            }
		}
		#endregion

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
