/*
 * Shows one stored single-page record in the Content label when the control loads. Page_Load calls
 * Page_Init, which chooses the record ID and reads the SingleContent column of the first row that
 * SinglePage.GetSingleInfo returns. When IsID is "1", the ID comes from the SID query parameter;
 * otherwise it comes from the SID property. If anything fails, the label shows a fixed not-found
 * message instead.
 */
namespace PelroDor.UI
{
    using ToolHelper;
    using System.Web.UI.WebControls;
    using System.Data;
    using Business;
    using System;
    /// <summary>
    /// 单页面控件的类
    /// </summary>
    public class  SingleContent:BasePage
    {
        #region property
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected System.Web.UI.WebControls.Label Content;
        protected System.Web.UI.WebControls.Button Button1;
        //定义要显示的内容ID
        public string _ID="0";
        public string SID
        {
            get{return _ID;}
            set{_ID = value;}
        }
        //定义是否显示为URL传进来的值
        public string _IsID="0";
        public string IsID
        {
            get{return _IsID;}
            set{_IsID = value;}
        }
        #endregion
        private void Page_Load(object sender, System.EventArgs e)
        {
            Page_Init();
        }        
        public void Page_Init()
        {
            //优先使用url传进来的SID值
            string SingleID;
            // IsID must be exactly "1" for the query string to be used at all. A missing SID
            // parameter still falls back to _ID, whose default is "0".
            if (IsID=="1")
            {
                if (Request.QueryString["SID"]!=null)
                    SingleID=Request.QueryString["SID"].ToString();
                else
                    SingleID=_ID;
            }
            else
            {
                SingleID=_ID;
            }
            // This catch handles a non-numeric ID (for example SID=abc makes Convert.ToInt32
            // throw) and an empty result (Rows[0] throws). Both cases end in the not-found message
            // below.
            try
            {
                SinglePage SP=new SinglePage();
                DataTable dt = SP.GetSingleInfo(Convert.ToInt32(SingleID));
                Content.Text = dt.Rows[0]["SingleContent"].ToString() ;
            }
            catch
            {
                Content.Text = "无对应的资料";
            }
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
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
