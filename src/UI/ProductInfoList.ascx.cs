/*
 * Pages through the products of a catalog, optionally filtered by a search keyword, using an
 * AspNetPager. Page_Init reads the catalog id and keyword from the query string, sets the pager's
 * size and record count, binds the requested page and writes the summary text. It runs from
 * Page_Load on every request and again from pager_PageChanged. A page change therefore binds the
 * list twice in one request, the second time with the new index.
 */
namespace PelroDor.UI
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Wuqi.Webdiyer;
    using Business;
    using ToolHelper;

    public class ProductInfoList : BasePage
    {
        protected Products N = new Products();
        protected ProductCatalog PC = new ProductCatalog();
        protected Wuqi.Webdiyer.AspNetPager pager;
        protected DataList DataList1;

        private void Page_Load(object sender, EventArgs e)
        {
            Page_Init();
        }


        #region 字段定义
        /// <summary>
        /// Defaults are 4 columns, 16 items per page and catalog 0. A non-empty catalog in the
        /// query string overrides CatalogID.
        /// </summary>
        private string _ColCount = "4";
        private string _CatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "16";
        private string _ImgWidth = "150";
        private string _ImgHeight = "150";
        private string _TitleSize = "0";

        #endregion
        #region 属性定义

        public string ImgWidth
        {
            get { return _ImgWidth; }
            set { _ImgWidth = value; }
        }

        public string ImgHeight
        {
            get { return _ImgHeight; }
            set { _ImgHeight = value; }
        }

        public string PageLinkUrl
        {
            get { return _PageLinkUrl; }
            set { _PageLinkUrl = value; }
        }

        public string ColCount
        {
            get { return _ColCount; }
            set { _ColCount = value; }
        }

        public string TitleSize
        {
            get { return _TitleSize; }
            set { _TitleSize = value; }
        }

        public string InfoCount
        {
            get { return _InfoCount; }
            set { _InfoCount = value; }
        }

        public string CatalogID
        {
            get { return _CatalogID; }
            set { _CatalogID = value; }
        }

        #endregion



        //返回标题及其格式 
        public string GetTitle(string Title)
        {
            if (Convert.ToInt32(_TitleSize) > 0)
                return new ToolHelper.Text().CutString(Title, Convert.ToInt32(_TitleSize));
            else
                return Title;
        }

        public string pic(string p)
        {
            if (p == "")
            {
                return "/images/noimage.gif";
            }
            else
            {
                return p;
            }
        }

        public string Cut(string p, string l)
        {
            return new ToolHelper.Text().CutString(p, System.Convert.ToInt32(l)).Replace("<br />", " ");
        }

        public void Page_Init()
        {
            // PCatalogID2 is checked second, so when both values are present and non-empty it
            // wins.
            if (Request.QueryString["PCatalogID"] != null && Request.QueryString["PCatalogID"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID"].ToString();
            if (Request.QueryString["PCatalogID2"] != null && Request.QueryString["PCatalogID2"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID2"].ToString();
            string keyword = "";
            // A missing keyword becomes an empty string, which the data calls receive when no
            // search was made.
            if (Request.QueryString["keyword"] != null)
                keyword = Request.QueryString["keyword"].ToString();
            // PageSize is set before RecordCount, so PageCount uses both. For example, 35 records
            // at 16 per page give 3 pages.
            pager.PageSize = Convert.ToInt32(_InfoCount);
            pager.RecordCount = N.GetProductInfoCountUIA(keyword, Convert.ToInt32(_CatalogID));
            DataList1.Dispose();
            // The page index comes from the pager, which pager_PageChanged updates before calling
            // this method again.
            DataList1.DataSource = N.GetProductListUIA(keyword, Convert.ToInt32(_CatalogID), pager.CurrentPageIndex, pager.PageSize);
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();

            //加载分页代码
            pager.CustomInfoText = "记录总数：<font color=\"blue\"><b>" + pager.RecordCount.ToString() + "</b></font>";
            pager.CustomInfoText += " 当前第 <font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font> 页";
            pager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + pager.PageCount.ToString() + "</b></font>";
        }

        private void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // Stores the new index and rebinds; without this the list would stay on the page bound
            // during Load.
            pager.CurrentPageIndex = e.NewPageIndex;
            Page_Init();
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
        ///		设计器支持所需的方法 - 不要使用代码编辑器 
        ///		修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
