/*
 * Binds the list of single pages for the group GID to a DataList. The host page sets GID and
 * ColCount as strings, and Page_Init, called from Page_Load on every request, fetches the list and
 * sets the column count.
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

    public class SingleCatalogList : BasePage
    {
        protected SinglePage SP = new SinglePage();

        protected DataList DataList1;

        private void Page_Load(object sender, EventArgs e)
        {
            Page_Init();
        }


        #region 字段定义
        /// <summary>
        /// Converted with Convert.ToInt32 on every bind, so ColCount must stay an integer string.
        /// </summary>
        private string _ColCount = "0";
        private string _PageLinkUrl = "/join.aspx";
        /// <summary>
        /// Group id passed to GetSingleList; a non-numeric value makes Convert.ToInt32 throw before
        /// anything is bound.
        /// </summary>
        private string _GID = "0";
        private string _TitleImg = "·";
        #endregion
        #region 属性定义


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

        public string GID
        {
            get { return _GID; }
            set { _GID = value; }
        }

        #endregion

        public void Page_Init()
        {
            DataTable dt = SP.GetSingleList(Convert.ToInt32(GID));
            DataList1.DataSource = dt;
            DataList1.DataBind();

            // Setting RepeatColumns after DataBind still works because the DataList uses it when
            // it renders.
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
