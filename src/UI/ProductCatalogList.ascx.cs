/*
 * Renders two catalog lists. DataList1 is bound to the table from GetCatalogTable, and Datalist2
 * to the table from GetCatalogParentTable for the PCatalogID in the query string. When the
 * PCatalogID property is -1, both lists follow the query string's PCatalogID. Otherwise the
 * configured ID feeds the first list while the second still follows the URL. SType is passed to
 * every catalog query, and showtitle and showtitle2 build each item's link, bolding the item that
 * matches the current query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Business;
using Wuqi.Webdiyer;  
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	///		ProductCatalogList 的摘要说明。
	/// </summary>
	public class ProductCatalogList : BasePage
	{

		protected Business.ProductCatalog CC=new Business.ProductCatalog();

		/// <summary>
		/// The default "0" leaves RepeatColumns at the DataList default layout.
		/// </summary>
		private string _ColCount="0";
		private string _PageLinkUrl="/Productlist.aspx";
		private string _PCatalogID="0";

		private string _TitleImg="·";     //栏目显示的图标
		
		private string _PL="1";   //0购买链接 1产品标题
		private string _SType="1";//1产品 0 业务
			
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.DataList Datalist2;

		private void Page_Load(object sender, System.EventArgs e)
		{

			Page_Init();
			
		}

	
		public string PL
		{
			set{_PL=value;}
			get{return _PL;}
		}

		public string SType
		{
			set{_SType=value;}
			get{return _SType;}
		}


		public string ColCount
		{
			set{_ColCount=value;}
			get{return _ColCount;}
		}
		public string TitleImg
		{
			set{_TitleImg=value;}
			get{return _TitleImg;}
		}

		public string PageLinkUrl
		{
			set{_PageLinkUrl=value;}
			get{return _PageLinkUrl;}
		}




		public string PCatalogID
		{
			set{_PCatalogID=value;}
			get{return _PCatalogID;}
		}




		public string showtitle(string id,string title)
		{
			// Bolding needs an exact text match, so a query value of "05" does not match id "5".
			if(Request.QueryString["PCatalogID"]!=null && Request.QueryString["PCatalogID"].ToString()==id)
				return TitleImg+"<a href = "+PageLinkUrl + "?PCatalogID=" +  id + " title = "+ title +"><b>" + title + "</b></a>";
			else
				return TitleImg+"<a href = "+PageLinkUrl + "?PCatalogID="+  id + " title = "+ title +">" + title + "</a>";
		
		}

		public string showtitle2(string id,string title)
		{
			// Both branches read PCatalogID from the query string without a null check, so a
			// request lacking it throws NullReferenceException. Each link carries both the
			// first-level and second-level IDs.
			if(Request.QueryString["PCatalogID2"]!=null && Request.QueryString["PCatalogID2"].ToString()==id)
				return TitleImg+"<a href = "+PageLinkUrl + "?PCatalogID="+Server.UrlEncode(Request.QueryString["PCatalogID"].ToString())+"&PCatalogID2="+ id +" title = "+ title +"><b>" + title + "</b></a>";
			else
				return TitleImg+"<a href = "+PageLinkUrl + "?PCatalogID="+Server.UrlEncode(Request.QueryString["PCatalogID"].ToString())+"&PCatalogID2="+ id + " title = "+ title +">" + title + "</a>";
		
		}
		

		public void Page_Init()
		{		

			// Both tables start empty, so a branch that skips a query still binds an empty list.
			DataTable ParentDataTable=new DataTable();
			DataTable BrotherDataTable=new DataTable();

			if(Convert.ToInt32(_PCatalogID)==-1)//PCatalogID=-1时 默认为取上一级栏目的内容 PCatalogID为-1时是为了在栏目菜单使用
			{
				
				if(Request.QueryString["PCatalogID"]!=null && Request.QueryString["PCatalogID"].ToString()!="")
				{
					// In -1 mode, both lists derive from the same query-string catalog.
					ParentDataTable=CC.GetCatalogTable(Convert.ToInt32(Request.QueryString["PCatalogID"]),Convert.ToInt16(SType));
					BrotherDataTable=CC.GetCatalogParentTable(Convert.ToInt32(Request.QueryString["PCatalogID"]),Convert.ToInt16(SType));


				}else{

					// With -1 and no PCatalogID, both lists render no items.
					ParentDataTable=new DataTable();
			
				}
				
			}else{
				
				// PCatalogID and SType must parse, as Int32 and Int16 respectively, or Convert
				// throws.
				ParentDataTable=CC.GetCatalogTable(Convert.ToInt32(PCatalogID),Convert.ToInt16(SType));

				
				//取该栏目的父栏目
				if(Request.QueryString["PCatalogID"]!=null && Request.QueryString["PCatalogID"].ToString()!="")
				{
					BrotherDataTable=CC.GetCatalogParentTable(Convert.ToInt32(Request.QueryString["PCatalogID"]),Convert.ToInt16(SType));

				}


				
			}

			DataList1.DataSource=ParentDataTable;
			DataList1.DataBind();
			// RepeatColumns takes effect at render, so setting it after DataBind still applies.
			DataList1.RepeatColumns=Convert.ToInt32(_ColCount);

			Datalist2.DataSource=BrotherDataTable;
			Datalist2.DataBind();
			Datalist2.RepeatColumns=Convert.ToInt32(_ColCount);

		}



		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion
	
	}
}
