/*
 * Renders a menu group as an HTML table whose cells come from its MenuItem child elements: all in
 * one row for horizontal layout, or one row per child node for vertical layout. RenderStart opens
 * the table and sets its class, spacing, id, popup positioning and size. RenderItem wraps each
 * item element in a MenuItemDefault and renders it only when it is visible. RenderEnd closes the
 * table.
 */
using System.Xml;
using System.Web.UI;

namespace Solrizo.UI.WebControls
{
	internal class MenuGroupDefault : MenuGroupRenderBase 
	{
		public MenuGroupDefault(XmlElement node, WebMenu menu) : base(node, menu) {}
		public override void RenderHorizontal(HtmlTextWriter output) {
			RenderStart(output);
			output.RenderBeginTag("tr");
			
			for (int i=0; i<GroupNode.ChildNodes.Count; i++)
				if (GroupNode.ChildNodes[i].NodeType == XmlNodeType.Element)
					if (GroupNode.ChildNodes[i].Name == "MenuItem")
						RenderItem(output, GroupNode.ChildNodes[i]);
			
			output.RenderEndTag();
			RenderEnd(output);
		}
		public override void RenderVertical(HtmlTextWriter output) {
			RenderStart(output);
			
			// A row is opened and closed for every child node, not only for MenuItem elements, so
			// each item sits in its own row.
			for (int i=0; i<GroupNode.ChildNodes.Count; i++) {
				output.RenderBeginTag("tr");
				if (GroupNode.ChildNodes[i].NodeType == XmlNodeType.Element)
					if (GroupNode.ChildNodes[i].Name == "MenuItem")
						RenderItem(output, GroupNode.ChildNodes[i]);
				output.RenderEndTag();
				}
			
			RenderEnd(output);
		}
		public override void RenderStart(HtmlTextWriter output) {
			if (useDefaultStyle())
				output.AddAttribute("class", "aspnmG");
			else if (CssClass != null)
				output.AddAttribute("class", CssClass);
			
			output.AddAttribute("cellspacing", ItemSpacing.ToString());
			
			if (ClientSideID != null)
				output.AddAttribute("id", ClientSideID);
				
			// Every group except the top one starts hidden and absolutely positioned at 0,0, so
			// the page script can place it and show it as a popup.
			if (!IsTopGroup())
				output.AddAttribute("style", "position:absolute;visibility:hidden;z-index:999;left:0px;top:0px;");
				
			// The top group fills its container when the menu has an explicit width. Otherwise the
			// group's own Width is used, if it is set.
			if (IsTopGroup() && !Menu.Width.IsEmpty) {
					output.AddAttribute("width", "100%");
					}
				else if (Width != null) 
					output.AddAttribute("width", Width.ToString());
			
			if (IsTopGroup() && !Menu.Height.IsEmpty) {
					output.AddAttribute("height", "100%");
					}
				else if (Height != null) 
					output.AddAttribute("height", Height.ToString());

			// AddAttribute queues attributes for the next RenderBeginTag, so all of them must be
			// added before the table tag is opened.
			output.AddAttribute("cellpadding", "0");
			output.AddAttribute("border", "0");

			output.RenderBeginTag("table");
		}
		
		public override void RenderEnd(HtmlTextWriter output) {
			output.RenderEndTag();
		}
		
		public override void RenderItem(HtmlTextWriter output, XmlNode itemNode) {
			MenuItemDefault item = new MenuItemDefault((XmlElement)itemNode, this, Menu);
			if (item.IsVisible)
				item.Render(output);
		}
	}
}
