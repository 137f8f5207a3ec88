// 分页控件 Wuqi.Webdiyer.AspNetPager 的替身（stand-in）：原控件无处可取，
// 这里只按本站各类的调用写出它们用到的成员：PageSize、RecordCount、CurrentPageIndex（从 1 起，存于 ViewState）、
// PageCount、CustomInfoText 与 PageChanged 事件。
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class PageChangedEventArgs : EventArgs
	{
		private int _NewPageIndex;
		public PageChangedEventArgs(int newPageIndex)
		{
			_NewPageIndex = newPageIndex;
		}
		public int NewPageIndex
		{
			get { return _NewPageIndex; }
		}
	}

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		public int PageSize
		{
			get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
			set { ViewState["PageSize"] = value; }
		}

		public int RecordCount
		{
			get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
			set { ViewState["RecordCount"] = value; }
		}

		public int CurrentPageIndex
		{
			get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int PageCount
		{
			get { return PageSize > 0 ? (RecordCount + PageSize - 1) / PageSize : 0; }
		}

		public string CustomInfoText
		{
			get { object o = ViewState["CustomInfoText"]; return o == null ? "" : (string)o; }
			set { ViewState["CustomInfoText"] = value; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(Convert.ToInt32(eventArgument)));
		}

		/// <summary>
		/// Renders only CustomInfoText and numbered page links, without the first, previous, next
		/// and last links the library control shows by default.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(CustomInfoText);
			for (int i = 1; i <= PageCount; i++)
			{
				writer.Write(" ");
				if (i == CurrentPageIndex)
					writer.Write("<b>" + i + "</b>");
				else
					writer.Write("<a href=\"javascript:" + Page.ClientScript.GetPostBackEventReference(this, i.ToString()) + "\">" + i + "</a>");
			}
		}
	}
}
