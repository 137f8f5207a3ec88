/*
 * Login control that redirects a visitor whose session already holds a non-empty UserID to URL.
 * Button1 and ImageButton2 run the same steps. An empty name or password puts a message in Label1.
 * Otherwise Business.User.UserLoginCheck returns a code, and only code 1 calls UserLogined and
 * writes a script that alerts and then navigates to URL. Codes 2 and 3 have their own messages,
 * and every other code gets the wrong-account message.
 */
namespace PelroDor.UI
{
    using ToolHelper;
    using Business;
    using System.Web;
    public class UserLogin : BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected Business.User U = new Business.User();
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        protected System.Web.UI.WebControls.ImageButton ImageButton2;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Label1;
        //定义登录后要转向的页面
        public string _URL = "member";
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }
        protected System.Web.UI.WebControls.TextBox PWD1;
        protected System.Web.UI.WebControls.TextBox UserName;
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {

            // A null UserID and an empty UserID both count as not logged in. Response.Redirect
            // ends the request here, so the login form is not rendered for a logged-in user.
            if (Session["UserID"] != null && Session["UserID"].ToString() != "")
                Response.Redirect(_URL);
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
            this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            if (UserName.Text.ToString() == "")
            {
                Label1.Text = "账户不能为空，请重新填写！";
            }
            else if (PWD1.Text.ToString() == "")
            {
                Label1.Text = "密码不能为空，请重新填写！";
            }
            else
            {
                // Return codes as handled below: 1 means success, 2 means the account is not yet
                // approved, 3 means an administrator has locked the account, and any other value
                // means no such account or a wrong password.
                int i = U.UserLoginCheck(UserName.Text.ToString(), PWD1.Text.ToString());
                if (i == 1)
                {
                    U.UserLogined(UserName.Text.ToString());
                    // The browser navigates through the written script rather than
                    // Response.Redirect, so the success alert appears before the page changes.
                    // _URL is placed inside a single-quoted JavaScript string.
                    Response.Write("<script>alert('登录成功！');window.location='" + _URL + "'</script>");
                }
                else if(i ==2)
                {
                    Label1.Text = "帐号未通过审核！";
                }
            else if(i== 3)
                {
                    Label1.Text = "帐号已被管理员锁定！";
                }
                else
                {
                    Label1.Text = "没有该帐号或密码错误！";
                }

            }
        }
        /// <summary>
        /// Same steps as Button1_Click; only the empty-name message wording differs ("user name"
        /// instead of "account"). Any change to login handling has to be made in both handlers.
        /// </summary>
        private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (UserName.Text.ToString() == "")
            {
                Label1.Text = "用户名不能为空，请重新填写！";
            }
            else if (PWD1.Text.ToString() == "")
            {
                Label1.Text = "密码不能为空，请重新填写！";
            }
            else
            {
                int i = U.UserLoginCheck(UserName.Text.ToString(), PWD1.Text.ToString());
                if (i == 1)
                {
                    U.UserLogined(UserName.Text.ToString());
                    Response.Write("<script>alert('登录成功！');window.location='" + _URL + "'</script>");
                }
                else if(i ==2)
                {
                    Label1.Text = "帐号未通过审核！";
                }
            else if(i== 3)
                {
                    Label1.Text = "帐号已被管理员锁定！";
                }
                else
                {
                    Label1.Text = "没有该帐号或密码错误！";
                }
            }
        }
    }
}
