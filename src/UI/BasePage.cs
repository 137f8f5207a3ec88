/*
 * Base user control for the site's other controls. On init it attaches an empty Load handler. It
 * also offers a helper that takes the host name out of an absolute URL, and a private routine that
 * writes a site-closed message and ends the response.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.UI;
using System.Security.Cryptography;

namespace PelroDor.UI
{
	public class BasePage : System.Web.UI.UserControl
	{
		const string NO_KEY_ALERT_TXT="<b>系统未找到该网站的钥匙文件，您需要联系服务商索取该域名的钥匙文件！</b><p>联系方式：Email:<a herf=mailto:shop@vendor.example>shop@vendor.example</a><p><font size=2>连锁策划行业专业网站系统 (版本1.1)<p>Power by PelroDorSystem1.1（2006-2008）</font>";
		const string SYS_CLOSE_ALERT_TXT ="网站关闭中，请联系网站管理员。";
		public BasePage()
		{ }
		private void BasePage_Load(object sender, System.EventArgs e)
		{
            
      

		}
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Load += new System.EventHandler(this.BasePage_Load);
        }
        //取域名
        public string GetWWW(string Url)
        {
            string UrlTem = Url.Substring(7, Url.Length - 7);
            int num1 = UrlTem.IndexOf("/") + 1;
            return UrlTem.Substring(0, num1 - 1);
        }
		private void close()
		{
		}
        private void SysClose()
        {
            // Response.End stops the page after the message, so nothing else is written.
            HttpContext.Current.Response.Write(SYS_CLOSE_ALERT_TXT);
            HttpContext.Current.Response.End();
        }
    }
}
