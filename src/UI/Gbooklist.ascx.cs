/*
 * Paged guestbook list. On first load and on every pager change, Page_Init sets the page size from
 * InfoCount and asks Gbook for the total count filtered by Isre. It then fetches the current page
 * of entries, binds them to the grid and builds the pager's info text. Isre and InfoCount are
 * strings parsed with Convert.ToInt16, so each must hold an integer in Int16 range.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using Business;
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	/// Gbook 的摘要说明。
	/// </summary>
	public class Gbooklist : BasePage
	{
		protected Gbook G=new Gbook();
		#region "Parameter"
		protected global::System.Web.UI.WebControls.DataGrid UserGridList;
		protected Wuqi.Webdiyer.AspNetPager pager;
		private string _Isre = "1";
		private string _InfoCount = "5";

        public string Isre
        {
            get { return _Isre; }
            set { _Isre = value; }
        }
        public string InfoCount
        {
            get { return _InfoCount; }
            set { _InfoCount = value; }
        }
		#endregion
		#region"Control_Event" 事件
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				Page_Init();
			}
		}
		
		#endregion
		#region"Method_Function" 方法和函数
		/// <summary>
		/// 页面数据初始化
		/// </summary>
		public void Page_Init()
		{
								
			// PageSize is set before RecordCount and before the list is fetched, because the fetch
			// and the info text read both values back from the pager.
			pager.PageSize = Convert.ToInt16(_InfoCount);
			
			pager.RecordCount = G.GetGbookCount("",Convert.ToInt16(_Isre));
			UserGridList.DataSource = G.GetGbookList("",Convert.ToInt16(_Isre),pager.CurrentPageIndex,pager.PageSize);
			UserGridList.DataBind();

			pager.CustomInfoText="记录总数：<font color=\"blue\"><b>"+pager.RecordCount.ToString()+"</b></font>";
			pager.CustomInfoText+=" 当前第 <font color=\"red\"><b>"+pager.CurrentPageIndex.ToString()+"</b></font> 页";
			pager.CustomInfoText+=" 总页数：<font color=\"blue\"><b>"+pager.PageCount.ToString()+"</b></font>";
		}
		#endregion
		#region"分页"
		private void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The new index must be stored before Page_Init, which passes CurrentPageIndex to
			// GetGbookList.
			pager.CurrentPageIndex = e.NewPageIndex;
			Page_Init();
		}
		#endregion
		#region 自动生成代码

		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{
			this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
