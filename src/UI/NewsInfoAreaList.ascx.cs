/*
 * Lists a set number of news items from one catalog in a grid. Public string properties, set by
 * the hosting page, control the catalog, item count, row height, title length and date format.
 * Page_Load calls Page_Init on every request, postbacks included, and Page_Init sets the row
 * height, queries the news business object and binds the grid. GetTitle, IsPic and GetDate format
 * one row's values from the same private settings. Every setting is kept as a string and parsed
 * only when used, so a non-numeric value fails at parse time, not when it is set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Business;
using ToolHelper;

namespace PelroDor.UI
{
	/// <summary>
	///		NewsInfoAreaList 的摘要说明。
	/// </summary>
	public class NewsInfoAreaList : BasePage
	{
		/// <summary>
		/// The same business object serves the list query in Page_Init and the per-row detail query
		/// in IsPic.
		/// </summary>
		protected Business.News N =new Business.News();
		
		/// <summary>
		/// "0" means no truncation, and any positive value becomes the cut length in GetTitle.
		/// </summary>
		private string _TitleSize="0";
		private string _NCatalogID="0";
		private string _PageLinkUrl="/NewsDetail.aspx";
		private string _InfoCount="8";
		private string _TitleImg="·";
		private string _DateStyle="0";
		/// <summary>
		/// Row height in pixels, parsed with ToInt16, so it must fit in a short.
		/// </summary>
		private string _LineHeight="20";
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Page_Init();
			
		}

		public string LineHeight
		{
			set{_LineHeight=value;}
			get{return _LineHeight;}
		}

		public string DateStyle
		{
			set{_DateStyle=value;}
			get{return _DateStyle;}
		}
	
		public string PageLinkUrl
		{
			set{_PageLinkUrl=value;}
			get{return _PageLinkUrl;}
		}

		public string TitleSize
		{
			set{_TitleSize=value;}
			get{return _TitleSize;}
		}

		public string InfoCount
		{
			set{_InfoCount=value;}
			get{return _InfoCount;}
		}


		public string NCatalogID
		{
			set{_NCatalogID=value;}
			get{return _NCatalogID;}
		}

		public string TitleImg
		{
			set{_TitleImg=value;}
			get{return _TitleImg;}
		}


		public string GetTitle(string Title)
		{
			// The title is cut only when TitleSize parses to a positive number; "0" or "-3" return
			// it unchanged.
			if (Convert.ToInt32(_TitleSize)>0)
				return new Text().CutString(Title,Convert.ToInt32(_TitleSize));
			else
				return Title;
		}

		public string IsPic(string ID)
		{
			
			// Each call runs its own detail query. ID must parse to Int16, and if the query
			// returns no rows Rows[0] throws.
			string pic=N.GetNewsInfo(Convert.ToInt16(ID)).Rows[0]["PicPath"].ToString();
			// A DBNull PicPath converts to an empty string, so it yields no marker, the same as an
			// empty path.
			if (pic!="")
				return "[图]";
			else
				return "";
		}

		public string GetDate(string DateStr)
		{
			// Convert.ToDateTime returns DateTime.MinValue for null and throws FormatException on
			// unparseable text.
			DateTime oDateTime=Convert.ToDateTime(DateStr);

			// Unknown style codes fall to the default branch, which gives the same output as "1";
			// for example, "3" shows month and day only.
			switch(_DateStyle)
			{
				default:
					return (oDateTime.ToString("yyyy-MM-dd"));

				case "0":
					return ("");

				case "1":
					return (oDateTime.ToString("yyyy-MM-dd"));

				case "2":
					return (oDateTime.ToString("yy-MM-dd"));

				case "3":
					return (oDateTime.ToString("MM-dd"));
	
				case "4":
					return (oDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
	
			}

			
		}

		public void Page_Init()
		{
			
			// The height is set before binding so it applies to every item row.
			DataGrid1.ItemStyle.Height=Unit.Pixel(Convert.ToInt16(_LineHeight));
			// Catalog ID and count go through ToInt16, which throws OverflowException outside the
			// range -32768..32767.
			DataGrid1.DataSource=N.GetNewsAreaList(Convert.ToInt16(_NCatalogID),Convert.ToInt16(_InfoCount));
			DataGrid1.DataBind();
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load handler is attached before
			// Load fires.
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
