/*
 * Lets a logged-in member edit their profile. On the first request, PageInit URL-decodes
 * Session["UserID"], shows it as the name, and fills the fields from the first row of GetUserInfo,
 * resolving the group name from GroupID. Without a session it shows a prompt that sends the user
 * to URL. On submit, the password changes only when PWD1 has text; UpdateUserInfo then saves the
 * other fields, and a return of 1 refreshes the login through UserLogined.
 */
namespace PelroDor.UI
{
    using ToolHelper;
    using Business;
    /// <summary>
    /// UserModify 的摘要说明。
    /// </summary>
    public class UserModify : BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        protected Business.User U=new Business.User();
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label UserName;
        protected System.Web.UI.WebControls.TextBox PWD1;
        protected System.Web.UI.WebControls.TextBox PWD2;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.RadioButtonList Sex;
        protected System.Web.UI.WebControls.TextBox Tel;
        protected System.Web.UI.WebControls.TextBox Mobile;
        protected System.Web.UI.WebControls.TextBox QQ;
        protected System.Web.UI.WebControls.TextBox MSN;
        protected System.Web.UI.WebControls.TextBox RealName;
        protected System.Web.UI.WebControls.TextBox Address;
        protected System.Web.UI.WebControls.TextBox Zip;
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// 定义用户未登录时要转向的页面
        /// </summary>
        public string _URL="logout.aspx";
        public string URL
        {
            get{return _URL;}
            set{_URL = value;}
        }
        protected System.Web.UI.WebControls.TextBox Mark;
        #endregion


        private void Page_Load(object sender, System.EventArgs e)
        {
            // Filling only on the first request keeps posted edits from being overwritten by
            // stored values before Button1_Click reads them.
            if (!Page.IsPostBack)
                PageInit();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void PageInit()
        {
            // A null UserID and an empty UserID are both treated as logged out. The session value
            // is URL-decoded before it is used for display and for the lookup.
            if (Session["UserID"]!=null && Session["UserID"].ToString()!="")
            {
                UserName.Text = System.Web.HttpUtility.UrlDecode(Session["UserID"].ToString());
                System.Data.DataTable dt=U.GetUserInfo(System.Web.HttpUtility.UrlDecode(Session["UserID"].ToString()));
                if (dt.Rows.Count>0)
                {
                    Email.Text=dt.Rows[0]["Email"].ToString();

                // SelectedValue throws when the stored Sex value matches no list item. The
                // fallback selects "0", which relies on the list containing that value.
                try
                {
                    Sex.SelectedValue=dt.Rows[0]["Sex"].ToString();
                }
                catch
                {
                    Sex.SelectedValue="0";
                }

                // GroupID is converted to a 16-bit integer outside the try above. A DBNull value,
                // or a value outside -32768..32767, makes Convert.ToInt16 throw and stops the fill
                // at this point.
                Label1.Text=new UserGroup().GetUserGroupName(System.Convert.ToInt16(dt.Rows[0]["GroupID"]));

                    Tel.Text=dt.Rows[0]["Tel"].ToString();
                    Mobile.Text=dt.Rows[0]["Mobile"].ToString();
                    QQ.Text=dt.Rows[0]["QQ"].ToString();
                    MSN.Text=dt.Rows[0]["MSN"].ToString();
                    RealName.Text=dt.Rows[0]["RealName"].ToString(); 
                    Address.Text=dt.Rows[0]["Address"].ToString(); 
                    Zip.Text=dt.Rows[0]["Zip"].ToString();
                    Mark.Text=dt.Rows[0]["Mark"].ToString();
                }
                else
                {
                    Response.Write("没找到此会员信息！");
                }
            }
            else
            {
                MB.submit_box_No("您未登录，请先登录！",_URL);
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            //登录超时，转向登录页
            if (Session["UserID"]==null)
            {
                // After the session has expired, PageInit takes its not-logged-in branch and shows
                // the login prompt instead of saving anything.
                PageInit();
                return;
            }
            // A blank PWD1 leaves the current password as it is. Otherwise ChangePWD runs before,
            // and separately from, the profile update, so the password change stays even if
            // UpdateUserInfo then returns something other than 1.
            if(PWD1.Text!="")
                U.ChangePWD(System.Web.HttpUtility.UrlDecode(Session["UserID"].ToString()),PWD1.Text.ToString());
            // The user key is the URL-decoded session value. The last argument comes from a new
            // User's GetUserGroupStatic. Only a return of 1 counts as success.
            int Rtn=U.UpdateUserInfo(Email.Text.ToString(),RealName.Text.ToString(),Tel.Text.ToString(),Mobile.Text.ToString(),QQ.Text.ToString(),MSN.Text.ToString(),Sex.SelectedValue.ToString(),Address.Text.ToString(),Zip.Text.ToString(),Mark.Text.ToString(),System.Web.HttpUtility.UrlDecode(Session["UserID"].ToString()),new User().GetUserGroupStatic().ToString());
            if (Rtn == 1)
            {
                //session增减
                U.UserLogined(UserName.Text.ToString());
                MB.submit_box_No("操作成功！");
            }
            else
            {
                MB.submit_box_No("操作失败！");
            }
        }
    }
}
