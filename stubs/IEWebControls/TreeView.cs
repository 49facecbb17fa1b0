// Stand-in for the IE WebControls TreeView, which can't be had here.
// The markup holds the nodes; each renders as a link in nested lists.
using System;
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	[ParseChildren(false)]
	public class TreeView : Control
	{
		protected override void Render(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			RenderChildren(writer);
			writer.RenderEndTag();
		}
	}

	[ParseChildren(false)]
	public class TreeNode : Control
	{
		public string Text;
		public string NavigateUrl;
		public string Target;

		protected override void Render(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Li);
			if (NavigateUrl != null)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveUrl(NavigateUrl));
				if (Target != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Target, Target);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.WriteEncodedText(Text);
				writer.RenderEndTag();
			}
			else
				writer.WriteEncodedText(Text);
			if (HasControls())
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Ul);
				RenderChildren(writer);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
}
