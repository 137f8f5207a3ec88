/*
 * Declares controls for a user form: name, two password boxes, email, question, answer, image
 * code, an Apply checkbox and a button. Page_Load and Button1_Click have empty bodies, and
 * InitializeComponent subscribes only Page_Load.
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
    /// UserView 的摘要说明。
    /// </summary>
    public class UserView : BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        protected Business.User U=new Business.User();
        protected System.Web.UI.WebControls.TextBox UserName;
        protected System.Web.UI.WebControls.TextBox PWD1;
        protected System.Web.UI.WebControls.TextBox PWD2;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.TextBox Question;
        protected System.Web.UI.WebControls.TextBox Answer;
        protected System.Web.UI.WebControls.TextBox ImgCode;
        protected System.Web.UI.WebControls.CheckBox Apply;
        protected System.Web.UI.WebControls.Button Button1;
        #endregion


        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面

        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
        /// page raises Load.
        /// </summary>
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
        private void Button1_Click(object sender, System.EventArgs e)
        {
        }
    }
}
