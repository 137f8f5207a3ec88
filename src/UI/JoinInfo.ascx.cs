/*
 * Application form. Once the page validators pass, the button sends the contact fields, four
 * radio-list choices, a free-text note and the chosen city to Business.JoinInfo.AddJoinInfo. A
 * return of 1 shows a success box that leads back to the current URL. Any other return writes a
 * script alert. The control has no other behaviour: its Load handler is empty.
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
	/// JoinInfo 的摘要说明。
	/// </summary>
	public class JoinInfo : BasePage
	{
		protected MessageBox MB = new MessageBox();
		protected global::System.Web.UI.WebControls.Button Button1;
		protected global::System.Web.UI.WebControls.TextBox realname;
		protected global::System.Web.UI.WebControls.TextBox tel1;
		protected global::System.Web.UI.WebControls.TextBox tel2;
		protected global::System.Web.UI.WebControls.TextBox email;
		protected global::System.Web.UI.WebControls.TextBox mobile;
		protected global::System.Web.UI.WebControls.TextBox address;
		protected global::System.Web.UI.WebControls.TextBox zip;
		protected global::System.Web.UI.WebControls.RadioButtonList opentime;
		protected global::System.Web.UI.WebControls.RadioButtonList liaojie;
		protected global::System.Web.UI.WebControls.RadioButtonList kanfa;
		protected global::System.Web.UI.WebControls.TextBox txt;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected global::System.Web.UI.WebControls.RadioButtonList businesstype;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
		protected global::System.Web.UI.WebControls.DropDownList city;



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
			if(!Page.IsValid)
				return;
			Business.JoinInfo info = new Business.JoinInfo();
			// businesstype, opentime, liaojie and kanfa must each have a selected item with an
			// integer value. With no selection, SelectedValue is an empty string and
			// Convert.ToInt32 throws FormatException, which nothing here catches. The city value
			// is passed as plain text, unconverted.
			int Rtn=info.AddJoinInfo(realname.Text.ToString(),tel1.Text.ToString(),tel2.Text.ToString(),email.Text.ToString(),mobile.Text.ToString(),address.Text.ToString(),zip.Text.ToString(),Convert.ToInt32(businesstype.SelectedValue.ToString()),Convert.ToInt32(opentime.SelectedValue.ToString()),Convert.ToInt32(liaojie.SelectedValue.ToString()),Convert.ToInt32(kanfa.SelectedValue.ToString()),txt.Text.ToString(),city.SelectedValue.ToString());
			// Only 1 counts as stored. Any other value, including a failure code, falls to the
			// alert branch.
			if(Rtn==1)
				MB.submit_box_No("提交成功！我们会尽快处理！",Request.Url.ToString());
			else
				Response.Write("<script>alert('提交失败，请重新提交..')</script>");
		}
		
	}
}
