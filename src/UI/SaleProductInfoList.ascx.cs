/*
 * Paged product list for logged-in users that shows each product's order status and the price for
 * the current user. Page_Load lets the request through only when a session user exists or IsDebug
 * is "1". Otherwise it writes a login-timeout alert with a redirect to the site root and ends the
 * response. Page_Init binds a page of results with the UIB data calls. showbuy and UL are per-item
 * helpers that each query the product again by id.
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
    using Wuqi.Webdiyer;
    using Business;
    using ToolHelper;

    public class SaleProductInfoList : BasePage
    {
        protected Products N = new Products();
        protected ProductCatalog PC = new ProductCatalog();
        protected Wuqi.Webdiyer.AspNetPager pager;
        protected Label Label1;
        protected DataList DataList1;

        private void Page_Load(object sender, EventArgs e)
        {
            // IsDebug "1" lets the list load without a session user, which also changes the
            // pricing rule in UL.
            if (Session["UserID"] != null || IsDebug == "1")
            {
                Page_Init();
            }
            else
            {
                HttpContext.Current.Response.Write("<script>alert('登录超时，请重新登陆!')</script><meta http-equiv=\"refresh\" content=\"0;URL=/\" />");
                // Ending the response here stops the page, so Page_Init never runs for a request
                // without a session user.
                HttpContext.Current.Response.End();
            }

        }


        #region 字段定义
        private string _TitleSize = "0";
        private string _ColCount = "1";
        private string _CatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "10";
        private string _TitleImg = "·";
        /// <summary>
        /// Date style "0" makes GetDate return an empty string, so dates are hidden unless this
        /// changes.
        /// </summary>
        private string _DateStyle = "0";
        private string _ImgWidth = "140";
        private string _ImgHeight = "100";
        private string _IsDebug = "0"; //用于测试
        #endregion
        #region 属性定义

        public string IsDebug
        {
            get { return _IsDebug; }
            set { _IsDebug = value; }
        }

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

        public string TitleImg
        {
            get { return _TitleImg; }
            set { _TitleImg = value; }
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

        /// <summary>
        /// The string is parsed with Convert.ToDateTime before the style is checked, so an
        /// unparsable date throws even under style "0". Styles 1 to 4 give a four-digit-year date,
        /// a two-digit-year date, month-day only, and date with 24-hour time. Any other style falls
        /// back to the four-digit-year date.
        /// </summary>
        public string GetDate(string DateStr)
        {
            System.DateTime d = System.Convert.ToDateTime(DateStr);
            switch (_DateStyle)
            {
                case "0":
                    return "";
                case "1":
                    return d.ToString("yyyy-MM-dd");
                case "2":
                    return d.ToString("yy-MM-dd");
                case "3":
                    return d.ToString("MM-dd");
                case "4":
                    return d.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return d.ToString("yyyy-MM-dd");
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
            // As in the plain product list, a non-empty PCatalogID2 overrides PCatalogID because
            // it is read second.
            if (Request.QueryString["PCatalogID"] != null && Request.QueryString["PCatalogID"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID"].ToString();
            if (Request.QueryString["PCatalogID2"] != null && Request.QueryString["PCatalogID2"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID2"].ToString();
            string keyword = "";
            if (Request.QueryString["keyword"] != null)
                keyword = Request.QueryString["keyword"].ToString();
            // PageSize must be set before RecordCount so PageCount is right; 25 products at 10 per
            // page give 3 pages.
            pager.PageSize = Convert.ToInt32(_InfoCount);
            pager.RecordCount = N.GetProductInfoCountUIB(keyword, Convert.ToInt32(_CatalogID));
            DataList1.Dispose();
            DataList1.DataSource = N.GetProductListUIB(keyword, Convert.ToInt32(_CatalogID), pager.CurrentPageIndex, pager.PageSize);
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();

            //加载分页代码
            pager.CustomInfoText = "记录总数：<font color=\"blue\"><b>" + pager.RecordCount.ToString() + "</b></font>";
            pager.CustomInfoText += " 当前第 <font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font> 页";
            pager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + pager.PageCount.ToString() + "</b></font>";
        }



        /// <summary>
        /// Builds the order cell for one product. ProductFlag 0 gives the off-shelf text. Otherwise
        /// stock of zero or less gives the out-of-stock text, and any positive stock gives a link
        /// to PageLinkUrl with PID set to the row id, opened in the "products" frame or window.
        /// </summary>
        public string showbuy(string id)
        {
            // A fresh lookup on each call, which must return at least one row for the given id.
            DataTable dt = N.GetProductInfo(Convert.ToInt32(id));

            if (Convert.ToInt32(dt.Rows[0]["ProductFlag"]) != 0)
            {
                if (Convert.ToInt32(dt.Rows[0]["StockNumber"]) <= 0)
                    return "暂时缺货";
                else
                    return "<a href=\"" + _PageLinkUrl + "?PID=" + dt.Rows[0]["id"].ToString() + "\" target=\"products\"><strong>我要订货</strong></a>";
            }
            else
            {
                return "产品已下架";
            }

        }



        private void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // Saves the chosen page and rebinds so the list shows it rather than the page bound
            // during Load.
            pager.CurrentPageIndex = e.NewPageIndex;
            Page_Init();
        }


        /// <summary>
        /// Formats a numeric string with the "n" format, e.g. "1234.5" becomes 1,234.50; a
        /// non-numeric value throws.
        /// </summary>
        public string GetAllP(string p)
        {
            return System.Convert.ToDouble(p).ToString("n");
        }

        /// <summary>
        /// Returns the price to display for one product, starting from the price text PP2 passed
        /// in.
        /// </summary>
        public string UL(string PP2, string id)
        {
            DataTable dt = N.GetProductInfo(Convert.ToInt32(id));
            // A positive ProductRegiePrice is returned as is, with no discount applied; PP2 is
            // ignored in this case.
            if (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) > 0)
            {
                double dangjia = Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]);

                return dangjia.ToString("n");
            }
            else
            {
                UserGroup UG = new UserGroup();
                // GroupDis stays at 100 when the group lookup fails, for example when there is no
                // session user.
                int GroupDis = 100;
                try
                {
                    GroupDis = UG.GetUserGroupDis(Convert.ToInt32(new User().GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"]));
                }
                catch
                {
                }

                int CatalogDis = N.GetCatalogDis(Convert.ToInt16(dt.Rows[0]["Catalogid"]));
                int dis = Convert.ToInt32(Session["dis"]);
                // In debug mode only the catalog discount applies: 100 at CatalogDis 80 gives
                // 80.00.
                if (IsDebug == "1")
                {
                    double dangjia = Convert.ToDouble(PP2) * CatalogDis / 100.0;
                    return dangjia.ToString("n");
                }
                else
                {
                    // Otherwise session, catalog and group percentages all apply: 100 at 90, 80
                    // and 95 gives 100 * 0.9 * 0.8 * 0.95 = 68.40.
                    double dangjia = Convert.ToDouble(PP2) * dis / 100.0 * CatalogDis / 100.0 * GroupDis / 100.0;
                    return dangjia.ToString("n");
                }
            }
        }

        /// <summary>
        /// Same "n" formatting as GetAllP.
        /// </summary>
        public string GH(string g)
        {
            return System.Convert.ToDouble(g).ToString("n");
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
