/*
 * Guestbook entry form. Once the page validators pass, the button saves name, email, phone and
 * message through Gbook.AddGbookInfo, passing the fixed extra arguments 1 and an empty string. It
 * then shows a success box that returns to the current URL, or writes a failure alert.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using Business;
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	/// Gbook 的摘要说明。
	/// </summary>
	public class GbookAdd : BasePage
	{
		protected MessageBox MB = new MessageBox();
		protected global::System.Web.UI.WebControls.TextBox realname;
		protected global::System.Web.UI.WebControls.TextBox email;
		protected global::System.Web.UI.WebControls.TextBox txt;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
		protected global::System.Web.UI.WebControls.TextBox tel;
		protected global::System.Web.UI.WebControls.Button Button1;



		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		override protected void OnInit(EventArgs e)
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

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Stops when any validator on the page failed, so nothing is stored.
			if(!Page.IsValid)
				return;
			Business.Gbook gbook = new Business.Gbook();
			int Rtn=gbook.AddGbookInfo(realname.Text.ToString(),email.Text.ToString(),tel.Text.ToString(),txt.Text.ToString(),1,"");
			// Only a return of 1 counts as saved. Any other value writes a script alert instead of
			// the message box.
			if(Rtn==1)
				MB.submit_box_No("留言提交成功！",Request.Url.ToString());
			else
				Response.Write("<script>alert('提交失败，请重新提交..')</script>");
				
		}
		
		
	}
}
