/*
 * Sends the typed keyword to a product list page as the keyword query value, which the list
 * controls read back to filter products.
 */
namespace PelroDor.UI
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Business;
    using ToolHelper;

    public class ProductSearchBar : BasePage
    {
        protected TextBox keyword;
        protected Button go;

        private void Page_Load(object sender, EventArgs e)
        {
        }


        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }


        /// <summary>
        /// Relative target page; a host page can change it through URL.
        /// </summary>
        private string _URL = "productlist.aspx";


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
            this.go.Click += new System.EventHandler(this.go_Click);

            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void go_Click(object sender, System.EventArgs e)
        {
            // The keyword is URL-encoded, so "red shoes" becomes red+shoes and characters such as
            // & cannot split the query string.
            Response.Redirect(_URL + "?keyword=" + HttpUtility.UrlEncode(keyword.Text.ToString()));
        }
    }
}
