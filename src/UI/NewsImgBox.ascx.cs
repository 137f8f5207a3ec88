/*
 * Builds data for a picture news box on every load. The first InfoCount image news of NCatalogID
 * become three parallel '|'-separated strings in public fields: titles, small picture paths and
 * detail links. The box width and height come from the news_pic_width and news_pic_height system
 * settings.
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
	/// NewsImgBox 的摘要说明。
	/// </summary>
	
	public class NewsImgBox : BasePage
	{
		private string _NCatalogID="0";
		private string _PageLinkUrl = "/NewsDetail.aspx";
		private string _InfoCount="8";

		protected News N = new News();
		public string titlelist;
		public string imagelist;
		public string linklist;
		public string boxwidth;
		public string boxheight;
		public string boxheight2;
		#region"Parameter"
		/// <summary>
		/// 链接地址。
		/// </summary>
		public string PageLinkUrl
		{
			get { return _PageLinkUrl; }
			set { _PageLinkUrl = value;}
		}
		public string InfoCount
		{
			get { return _InfoCount; }
			set { _InfoCount = value;}
		}
		public string NCatalogID
		{
			get { return _NCatalogID; }
			set { _NCatalogID = value;}
		}
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			System.Data.DataTable dt = N.GetNewsImgList(Convert.ToInt16(NCatalogID),Convert.ToInt16(InfoCount));
			System.Text.StringBuilder t=new System.Text.StringBuilder();
			System.Text.StringBuilder i=new System.Text.StringBuilder();
			System.Text.StringBuilder l=new System.Text.StringBuilder();
			for(int j=0;j<dt.Rows.Count;j++)
			{
				// The separator follows every item except the last. Rows with ids 4, 7 and 9 give
				// "/NewsDetail.aspx?id=4|/NewsDetail.aspx?id=7|/NewsDetail.aspx?id=9". No rows
				// leaves all three strings empty.
				if(j<dt.Rows.Count-1)
				{
					t.Append(dt.Rows[j]["newstitle"].ToString()+"|");
					i.Append(dt.Rows[j]["SPicPath"].ToString()+"|");
					l.Append(_PageLinkUrl+"?id="+dt.Rows[j]["id"].ToString()+"|");
				}
				else
				{
					t.Append(dt.Rows[j]["newstitle"].ToString());
					i.Append(dt.Rows[j]["SPicPath"].ToString());
					l.Append(_PageLinkUrl+"?id="+dt.Rows[j]["id"].ToString());
				}
			}
			titlelist=t.ToString();
			imagelist=i.ToString();
			linklist=l.ToString();
			Business.SysSetup s=new SysSetup();
			boxwidth=s.GetSysSetup("news_pic_width").ToString();
			boxheight=s.GetSysSetup("news_pic_height").ToString();
			// boxheight2 is the picture height plus 30, so a setting of 200 gives "230". The
			// setting must parse as Int16.
			int h=(Convert.ToInt16(s.GetSysSetup("news_pic_height")))+30;
			boxheight2=h.ToString();
		}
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
