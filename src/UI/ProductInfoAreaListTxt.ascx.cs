/*
 * Lists the first InfoCount products of a catalog in a DataList laid out in ColCount columns. Its
 * properties are strings set by the host page, and Page_Init, run from Page_Load on each request,
 * turns them into integers with Convert.ToInt32, which throws on a non-numeric value. GetTitle,
 * pic and Cut format the values of each bound item.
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

    public class ProductInfoAreaListTxt : BasePage
    {
        protected Products N = new Products();
        protected ProductCatalog PC = new ProductCatalog();
        protected Panel Panel1;
        protected Label Label1;
        protected DataList DataList1;

        private void Page_Load(object sender, EventArgs e)
        {
            Page_Init();
        }


        #region 字段定义
        /// <summary>
        /// "0" means titles are not shortened; GetTitle trims only when this is above zero.
        /// </summary>
        private string _TitleSize = "0";
        private string _ColCount = "4";
        private string _PCatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "12";
        private string _ImgWidth = "120";
        private string _ImgHeight = "120";
        private string _ShowType = "0";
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

        public string ShowType
        {
            get { return _ShowType; }

            set { _ShowType = value; }
        }
        public string PCatalogID
        {
            get { return _PCatalogID; }

            set { _PCatalogID = value; }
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
            // The placeholder image replaces only an empty string; null or any other path is
            // passed through unchanged.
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
            // CutString runs on the original text, and the "<br />" tags still left in the trimmed
            // result become spaces.
            return new ToolHelper.Text().CutString(p, System.Convert.ToInt32(l)).Replace("<br />", " ");
        }

        public string showtype = "";
        public void Page_Init()
        {
            string keyword = "";
            // With page 1, InfoCount rows and no keyword, only the first InfoCount products of
            // PCatalogID are ever bound; nothing here pages further.
            DataList1.DataSource = N.GetProductListUIA(keyword, System.Convert.ToInt32(_PCatalogID), 1, System.Convert.ToInt32(_InfoCount));
            // Sets how many items the DataList places in each row.
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();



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
