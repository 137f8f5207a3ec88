/*
 * Static helpers that page templates can call for site and page text. The SysSetup-based methods
 * build the site title and meta tags from stored settings. The title helpers read ID, NCatalogID,
 * PCatalogID, PCatalogID2 or SID from the current request, where a request value overrides any
 * passed-in ID, and look the name up in the matching business class. CheckLogin returns a redirect
 * script when the session has no user, and Logout ends the session and redirects.
 */
namespace PelroDor.UI
{
    using System.Web;
    using Business;
    using System.Data;
    public class WebInfo:BasePage
    {
        public WebInfo()
        {
        }

        /// <summary>
        /// 网站名称
        /// </summary>
        public static string WebName()
        {
            SysSetup W=new SysSetup();
            // Joins the two settings with a hyphen: a site name "Shop" and a title "Home" give
            // "Shop-Home". Each setting is fetched with a separate GetSysSetup call.
            return(W.GetSysSetup("webname").ToString()+"-"+W.GetSysSetup("webtitle").ToString());
        }

        public static string WebKeywordsTitle()
        {
            SysSetup W=new SysSetup();
            return(W.GetSysSetup("keywords").ToString());
        }

        /// <summary>
        /// 网站关键字
        /// </summary>
        public static string WebKeywords()
        {
            SysSetup W=new SysSetup();
            // Returns a complete meta element for direct output into the page head.
            // WebKeywordsTitle returns the bare keywords value instead.
            return("<meta name=\"keywords\" content=\"" + W.GetSysSetup("keywords").ToString() + "\" />");
        }

        /// <summary>
        /// 网站描述
        /// </summary>
        public static string WebDescription()
        {
            SysSetup W = new SysSetup();
            return("<meta name=\"description\" content=\"" + W.GetSysSetup("description").ToString() + "\"  />");
        }
        
        public static string NewsTitle()
        {
            News N=new News();
            string NewsID="0";
            if (HttpContext.Current.Request["ID"] !=null)
                NewsID = HttpContext.Current.Request["ID"].ToString();

            int ID;
            // A missing ID leaves "0", which is looked up as ID 0. A non-numeric ID returns an
            // empty string without querying.
            if (!int.TryParse(NewsID, out ID))
                return("");
            DataTable dt=N.GetNewsInfo(ID);
            if (dt.Rows.Count>0)
                return(dt.Rows[0]["NewsTitle"].ToString());
            else
                return("");
        }

        public static string NewsCatalogPath(string CatalogID)
        {
            NewsCatalog NC=new NewsCatalog();
            string NCatalogID="0";
            // Precedence is the NCatalogID request value first, then a non-empty argument, then
            // "0". A null argument throws at ToString, and a non-numeric value throws at
            // Convert.ToInt32 below, unlike the TryParse guard in NewsTitle.
            if (CatalogID.ToString()!="")
                NCatalogID=CatalogID;
            if (HttpContext.Current.Request["NCatalogID"]!=null)
                NCatalogID=HttpContext.Current.Request["NCatalogID"].ToString();
            DataTable dt=NC.GetCatalogDT(System.Convert.ToInt32(NCatalogID));
            if (dt.Rows.Count>0)
                return(dt.Rows[0]["CatalogName"].ToString());
            else
                return("");
            
        }

        public static string ProductTitle()
        {
            Products P=new Products();
            string ProductID="0";
            if (HttpContext.Current.Request["ID"] !=null)
                ProductID = HttpContext.Current.Request["ID"].ToString();

            int ID;
            if (!int.TryParse(ProductID, out ID))
                return("");
            DataTable dt=P.GetProductInfo(ID);
            if (dt.Rows.Count>0)
                return(dt.Rows[0]["ProductName"].ToString());
            else
                return("");
        }
                
        public static string ProductCatalogPath(string CatalogID)
        {
            ProductCatalog PC=new ProductCatalog();
            string PCatalogID="0";
            if (CatalogID.ToString()!="")
                PCatalogID=CatalogID;
            if (HttpContext.Current.Request["PCatalogID"]!=null)
                PCatalogID=HttpContext.Current.Request["PCatalogID"].ToString();
            // PCatalogID2 is checked last, so it wins when both parameters are present:
            // PCatalogID=3&PCatalogID2=7 looks up 7.
            if (HttpContext.Current.Request["PCatalogID2"]!=null)
                PCatalogID=HttpContext.Current.Request["PCatalogID2"].ToString();
            return(PC.GetCatalogName(System.Convert.ToInt32(PCatalogID)));
        }

        /// <summary>
        /// 单页面内容名称（需要传入单页面ID或有URL SID参数传入）
        /// </summary>
        /// <param name="SID">SingleID</param>
        public static string SingleName(string SID)
        {
            SinglePage SP=new SinglePage();
            string SingleID="0";
            if ( SID.ToString()!="")
                SingleID = SID;
            // Request[...] searches the query string, form, cookies and server variables, so an
            // SID from any of them overrides the argument. The ID is passed on as a string, not
            // parsed.
            if (HttpContext.Current.Request["SID"]!=null)
                SingleID=HttpContext.Current.Request["SID"].ToString();
            return(SP.GetSingleName(SingleID));
        }

        /// <summary>
        /// 传入一个URL地址 如果没有SESSION登陆 则转入登陆页面
        /// </summary>
        public static string CheckLogin(string LoginUrl)
        {
            // When UserID is missing or empty, this returns a script that alerts and navigates to
            // LoginUrl. A logged-in user gets "", so callers can write the result unconditionally.
            if ((HttpContext.Current.Session["UserID"]==null) ||(HttpContext.Current.Session["UserID"].ToString()==""))
                return("<script>alert('欢迎选购 请登陆！');window.location='"+LoginUrl.ToString()+"'</script>");
            else
                return("");
        }

        /// <summary>
        /// 对当前用户执行退出操作
        /// </summary>
        public static void Logout(string LogoutUrl)
        {
            // Abandon removes the session at the end of the request. The one-argument Redirect
            // then ends the response, so no caller code after Logout runs.
            HttpContext.Current.Session.Abandon();
            HttpContext.Current.Response.Redirect(LogoutUrl);
        }
    }
}
