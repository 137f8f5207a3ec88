/*
 * Read-only profile page for the user named in the UserID query parameter. PageInit runs on the
 * first load only. It continues when the session's UserID equals the URL-decoded parameter, or
 * when a MasterID session value exists; otherwise it shows a login prompt pointing to URL. Each
 * text column of the first row is shown as stored, or as a placeholder when empty. Sex maps "0" to
 * 男士 and anything else to 女士.
 */
namespace PelroDor.UI
{
    using ToolHelper;
    using Business;
    /// <summary>
    /// UserShow 的摘要说明。
    /// </summary>
    public class UserShow : BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        protected Business.User U=new Business.User();
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label UserName;
        protected System.Web.UI.WebControls.Label Email;
        protected System.Web.UI.WebControls.Label Sex;
        protected System.Web.UI.WebControls.Label Tel;
        protected System.Web.UI.WebControls.Label Mobile;
        protected System.Web.UI.WebControls.Label QQ;
        protected System.Web.UI.WebControls.Label MSN;
        protected System.Web.UI.WebControls.Label RealName;
        protected System.Web.UI.WebControls.Label Address;
        protected System.Web.UI.WebControls.Label Zip;
        protected System.Web.UI.WebControls.Label RegTime;
        /// <summary>
        /// 定义用户未登录时要转向的页面
        /// </summary>
        public string _URL="login.aspx";
        public string URL
        {
            get{return _URL;}
            set{_URL = value;}
        }
        #endregion


        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
                PageInit();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void PageInit()
        {
            // Access rule: a member sees only their own record, checked by exact, case-sensitive
            // string equality between the session UserID and the decoded query value. Any non-null
            // MasterID grants access to every record. Both values are read through
            // MySession.GetSession rather than Session.
            if ((MySession.GetSession("UserID")!=null && MySession.GetSession("UserID").ToString()==Server.UrlDecode(Request.QueryString["UserID"]))|| MySession.GetSession("MasterID") !=null)
            {
                // The displayed name is the raw query value, HTML-encoded, while the lookup below
                // uses the URL-decoded value.
                UserName.Text = Server.HtmlEncode(Request.QueryString["UserID"]);
                System.Data.DataTable dt=U.GetUserInfo(System.Web.HttpContext.Current.Server.UrlDecode(Request.QueryString["UserID"]));
                if (dt.Rows.Count==0)
                {
                    // When no record is found, this writes a plain message and returns, leaving
                    // every label at its markup value.
                    Response.Write("没找到此会员信息！");
                    return;
                }
                if (dt.Rows[0]["Email"].ToString() != "")
                    Email.Text = dt.Rows[0]["Email"].ToString();
                else
                    Email.Text="[未填写]";
                // Any value other than "0", including an empty string or DBNull, displays as 女士.
                if (dt.Rows[0]["Sex"].ToString()=="0")
                    Sex.Text="男士";
                else
                    Sex.Text="女士";
                if (dt.Rows[0]["Address"].ToString() != "")
                    Address.Text = dt.Rows[0]["Address"].ToString();
                else
                    Address.Text="[未填写]";
                if (dt.Rows[0]["Zip"].ToString() != "")
                    Zip.Text = dt.Rows[0]["Zip"].ToString();
                else
                    Zip.Text="[未填写]";
                // RegTime uses "--" as its placeholder instead of the "[未填写]" used by the other
                // fields. It is shown in the default ToString format of the column's type.
                if (dt.Rows[0]["RegTime"].ToString() != "")
                    RegTime.Text =dt.Rows[0]["RegTime"].ToString();
                else
                    RegTime.Text="--";
                if (dt.Rows[0]["Tel"].ToString() != "")
                    Tel.Text=dt.Rows[0]["Tel"].ToString();
                else
                    Tel.Text="[未填写]";
                if (dt.Rows[0]["Mobile"].ToString() != "")
                    Mobile.Text = dt.Rows[0]["Mobile"].ToString();
                else
                    Mobile.Text="[未填写]";
                if (dt.Rows[0]["QQ"].ToString() != "")
                    QQ.Text = dt.Rows[0]["QQ"].ToString();
                else
                    QQ.Text="[未填写]";
                if (dt.Rows[0]["MSN"].ToString() != "")
                    MSN.Text = dt.Rows[0]["MSN"].ToString();
                else
                    MSN.Text="[未填写]";
                if (dt.Rows[0]["RealName"].ToString() != "")
                    RealName.Text = dt.Rows[0]["RealName"].ToString();
                else
                    RealName.Text="[未填写]";
            }
            else
            {
                MB.submit_box_No("您未登录，请先登录！",URL);
            }

            
        }

        #region Web Form Designer generated code
        protected override void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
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
        #endregion

    }
}
