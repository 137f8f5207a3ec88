/*
 * Lists the sub-catalogs of the catalog named by the CatalogID query value in a DataList.
 * Page_Load calls Page_Init on every request. When CatalogID is missing or empty, an empty table
 * is bound and the list renders no items.
 */
namespace PelroDor.UI
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Business;
    using ToolHelper;

    public class ProductPCatalogList : BasePage
    {

        //商品类目管理
        protected ProductCatalog CC = new ProductCatalog();

        protected DataList DataList1;

        private void Page_Load(object sender, EventArgs e)
        {
            Page_Init();
        }


        #region 字段定义--显示的列，PCatalogID为父类ID
        /// <summary>
        /// ColCount goes through Convert.ToInt32 on each bind, so it must be an integer string.
        /// </summary>
        private string _ColCount = "0";
        private string _PageLinkUrl = "/Productlist.aspx";
        private string _PCatalogID = "0";
        private string _TitleImg = "·";
        private string _PL = "1";//平铺展开
        #endregion
        #region 属性定义


        public string PL
        {
            get { return _PL; }
            set { _PL = value; }
        }


        public string ColCount
        {
            get { return _ColCount; }

            set { _ColCount = value; }
        }

        public string TitleImg
        {
            get { return _TitleImg; }

            set { _TitleImg = value; }
        }

        public string PageLinkUrl
        {
            get { return _PageLinkUrl; }

            set { _PageLinkUrl = value; }
        }

        public string PCatalogID
        {
            get { return _PCatalogID; }

            set { _PCatalogID = value; }
        }
        #endregion

        public void Page_Init()
        {
            DataTable dt = new DataTable();
            // The id comes only from the query string; the PCatalogID property is not consulted
            // here. A non-numeric value makes Convert.ToInt32 throw.
            if (Request.QueryString["CatalogID"] != null && Request.QueryString["CatalogID"].ToString() != "")
                dt = CC.GetCatalogTable(Convert.ToInt32(Request.QueryString["CatalogID"]));

            DataList1.DataSource = dt;
            DataList1.DataBind();

            // Setting RepeatColumns after DataBind still takes effect because the DataList applies
            // it when it renders.
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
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

            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
