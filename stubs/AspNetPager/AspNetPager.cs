// Stand-in for the AspNetPager paging control, which can't be had here.
// Shows CustomInfoText and one postback link per page; a click raises PageChanged with the
// 1-based page number.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class PageChangedEventArgs : EventArgs
	{
		private int newPageIndex;

		public PageChangedEventArgs(int newPageIndex)
		{
			this.newPageIndex = newPageIndex;
		}

		public int NewPageIndex
		{
			get { return newPageIndex; }
		}
	}

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		private int GetInt(string key, int defaultValue)
		{
			object o = ViewState[key];
			return o == null ? defaultValue : (int)o;
		}

		public int CurrentPageIndex
		{
			get { return GetInt("CurrentPageIndex", 1); }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int RecordCount
		{
			get { return GetInt("RecordCount", 0); }
			set { ViewState["RecordCount"] = value; }
		}

		public int PageSize
		{
			get { return GetInt("PageSize", 10); }
			set { ViewState["PageSize"] = value; }
		}

		public int PageCount
		{
			get { return (RecordCount + PageSize - 1) / PageSize; }
		}

		public string CustomInfoText
		{
			get { return (string)ViewState["CustomInfoText"]; }
			set { ViewState["CustomInfoText"] = value; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(Convert.ToInt32(eventArgument)));
		}

		/// <summary>
		/// Renders only the info text and the numbered page links; the real AspNetPager also shows
		/// first, previous, next and last links by default, which this stub never renders.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(CustomInfoText);
			for (int i = 1; i <= PageCount; i++)
			{
				writer.Write(" ");
				if (i == CurrentPageIndex)
				{
					writer.Write(i);
					continue;
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.Write(i);
				writer.RenderEndTag();
			}
		}
	}
}
