/*
 * Registration form. The first request fills the Dis list with 100 percentage entries and binds
 * UserType to the group list; postbacks skip this so the chosen values survive. On submit nothing
 * happens unless the page validators pass. Then AddUserInfo receives the form values, with Sex and
 * Dis converted to integers, and its return code selects one of three messages.
 */
namespace PelroDor.UI
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ToolHelper;
    using Business;
    /// <summary>
    /// UserReg 的摘要说明。
    /// </summary>
    
    public class UserRegister : BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        protected Business.User U=new Business.User();

        protected System.Web.UI.WebControls.RadioButtonList Sex;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox UserName;
        protected System.Web.UI.WebControls.TextBox PassWord;
        protected System.Web.UI.WebControls.TextBox PassWord2;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.TextBox RealName;
        protected System.Web.UI.WebControls.TextBox Tel;
        protected System.Web.UI.WebControls.TextBox Mobile;
        protected System.Web.UI.WebControls.TextBox Address;
        protected System.Web.UI.WebControls.TextBox Zip;
        protected System.Web.UI.WebControls.TextBox QQ;
        protected System.Web.UI.WebControls.TextBox MSN;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.TextBox Moblie;
        protected System.Web.UI.WebControls.DropDownList Dis;

        public string _URL="/";
        public string URL
        {
            get{return _URL;}
            set{_URL = value;}
        }
        protected System.Web.UI.WebControls.TextBox Mark;
        protected System.Web.UI.WebControls.DropDownList UserType;
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Returning on postback keeps Dis from getting a second set of 100 items and keeps
            // UserType from being rebound, which would reset the user's choices before
            // Button1_Click reads them.
            if (Page.IsPostBack)
                return;
            //初始化折扣率下拉菜单
            for(int i=100;i>0;i--)
                Dis.Items.Add(new ListItem(i.ToString()+"%",i.ToString()));
            // The loop added items from "100%" (value "100") down to "1%" (value "1"). Since
            // "100%" comes first, it is the selection when the user picks nothing.
            Dis.DataBind();
            // The list shows GroupName and posts back ID. UserType.SelectedValue is passed to
            // AddUserInfo as a string, while Dis is converted to an int.
            UserType.DataSource=new UserGroup().GetUserGroupList();
            UserType.DataTextField="GroupName";
            UserType.DataValueField="ID";
            UserType.DataBind();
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
            // Page.IsValid reflects the page's validators, which run during postback before click
            // handlers. When the form is invalid, this handler returns without showing any
            // message.
            if (!Page.IsValid)
                return;
            // Convert.ToInt32 on Sex.SelectedValue throws when no sex option is selected, because
            // SelectedValue is then an empty string. AddUserInfo codes: 1 means registered, 2
            // means the user name already exists, and anything else means a general failure.
            int Rtn = U.AddUserInfo(UserName.Text.ToString(),PassWord.Text.ToString(),Email.Text.ToString(),RealName.Text.ToString(),Convert.ToInt32(Sex.SelectedValue),Tel.Text.ToString(),Mobile.Text.ToString(),Address.Text.ToString(),Zip.Text.ToString(),QQ.Text.ToString(),MSN.Text.ToString(),Mark.Text.ToString(),Convert.ToInt32( Dis.SelectedValue),UserType.SelectedValue.ToString());
                if (Rtn==1)
                    MB.submit_box_No("注册成功！");
                else if (Rtn==2)
                    MB.submit_box_No("注册失败，用户名已存在！");
                else
                    MB.submit_box_No("注册失败，请重新填写！");
        }
    }
}
