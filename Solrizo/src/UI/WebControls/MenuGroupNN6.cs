/*
 * Renders menu groups for the Netscape 6 client script and hands their items to MenuItemNN6. A
 * top-level group is a plain table. A nested group is a hand-written div, hidden and absolutely
 * positioned, that holds the table and carries the id, class and hover handlers. RenderStart and
 * RenderEnd must be paired because RenderEnd closes that div with a literal tag. The group scripts
 * pass the browser event object and check no document state.
 */
namespace Solrizo.UI.WebControls
{
	using System.Xml;
	using System.Web.UI;
	using System.Web.UI.WebControls;


	/// <summary>
	/// For Netscape Navigator 6
	/// </summary>
	internal class MenuGroupNN6 : MenuGroupRenderBase
	{

		public MenuGroupNN6(XmlElement node, WebMenu menu) 
			: base(node, menu)
		{
		}

		/// <summary>
		/// Lays out every item in one row, skipping child nodes that are not MenuItem elements.
		/// </summary>
		public override void RenderHorizontal(HtmlTextWriter output)
		{
			this.RenderStart(output);
			output.RenderBeginTag("tr");
			for(int i = 0; i < this.GroupNode.ChildNodes.Count; i++)
				if(
					this.GroupNode.ChildNodes[i].NodeType == XmlNodeType.Element &&
					this.GroupNode.ChildNodes[i].Name == "MenuItem"
					)
					this.RenderItem(output, this.GroupNode.ChildNodes[i]);
			output.RenderEndTag();
			this.RenderEnd(output);
		}
		public override void RenderVertical(HtmlTextWriter output)
		{
			// A row is opened for every child node before the MenuItem check, so each item gets
			// its own row.
			this.RenderStart(output);
			for(int i = 0; i < this.GroupNode.ChildNodes.Count; i++)
			{
				output.RenderBeginTag("tr");
				if(
					this.GroupNode.ChildNodes[i].NodeType == XmlNodeType.Element &&
					this.GroupNode.ChildNodes[i].Name == "MenuItem"
					)
					this.RenderItem(output, this.GroupNode.ChildNodes[i]);
				output.RenderEndTag();
			}
			this.RenderEnd(output);
		}

		public override void RenderStart(HtmlTextWriter output)
		{
			string mdOut;
			string msOver;
			string msOut;

			// In a top group the id, class and mouse-out handler go on the table itself.
			if(this.IsTopGroup())
			{
				output.AddAttribute("id", this.ClientSideID);
				if(this.useDefaultStyle())
					output.AddAttribute("class", "aspnmG");
				else
					if(this.CssClass != null)
					output.AddAttribute("class", this.CssClass);
				output.AddAttribute("cellspacing", this.ItemSpacing.ToString());
				if(this.Width != null)
					output.AddAttribute("width", this.Width.ToString());
				if(this.Height != null)
					output.AddAttribute("height", this.Height.ToString());
				output.AddAttribute("cellpadding", "0");
				output.AddAttribute("border", "0");
				// With delay 500 and group id G1, this gives aspnm_groupMsOut('G1', null, null,
				// 500, event);.
				mdOut = "aspnm_groupMsOut('" + this.ClientSideID + "', null, null, ";
				mdOut = mdOut + this.Menu.ExpandDelay + ", event);";
				if(this.Menu.Enabled)
					output.AddAttribute("onmouseout", mdOut);
				output.RenderBeginTag("table");
			}
			else
			{
				// The div is written as text, not opened with RenderBeginTag, so the writer's tag
				// stack holds only the table.
				output.Write("<div ");
				output.Write("id=\"" + this.ClientSideID + "\" ");
				if(this.useDefaultStyle())
					output.Write("class=\"aspnmG\" ");
				else
					if(this.CssClass != null)
					output.Write("class=\"" + this.CssClass + "\" ");
				msOver = "aspnm_groupMsOver('" + this.ClientSideID + "')";
				msOut = "aspnm_groupMsOut('" + this.ClientSideID + "', '";
				// Reads ClientSideID from the owning item and from that item's group; Value throws
				// NullReferenceException if either attribute is missing.
				msOut = msOut + this.GroupNode.ParentNode.Attributes["ClientSideID"].Value + "', '";
				msOut = msOut + this.GroupNode.ParentNode.ParentNode.Attributes["ClientSideID"].Value + "', ";
				msOut = msOut + this.Menu.ExpandDelay.ToString() + ", event)";
				output.Write("style=\"position:absolute;visibility:hidden;z-index:999;top:0px;left:0px;\" ");
				if(this.Menu.Enabled)
				{
					output.Write("onmouseover=\"" + msOver + "\" ");
					output.Write("onmouseout=\"" + msOut + "\" ");
				}
				output.Write(">");
				// These queued attributes land on the table inside the div. The div gets no width
				// or height.
				output.AddAttribute("cellspacing", this.ItemSpacing.ToString());
				if(this.Width != null)
					output.AddAttribute("width", this.Width.ToString());
				if(this.Height != null)
					output.AddAttribute("height", this.Height.ToString());
				output.AddAttribute("cellpadding", "0");
				output.AddAttribute("border", "0");
				output.RenderBeginTag("table");
			}
		}

		/// <summary>
		/// RenderEndTag closes only the table. For nested groups the literal div written in
		/// RenderStart is then closed by hand.
		/// </summary>
		public override void RenderEnd(HtmlTextWriter output)
		{
			if(this.IsTopGroup())
				output.RenderEndTag();
			else
			{
				output.RenderEndTag();
				output.Write("</div>");
			}
		}

		/// <summary>
		/// An item whose IsVisible is false writes nothing.
		/// </summary>
		public override void RenderItem(HtmlTextWriter output, XmlNode itemNode)
		{
			MenuItemNN6 menuItem = new MenuItemNN6((XmlElement)itemNode, this, this.Menu);
			if(menuItem.IsVisible)
				menuItem.Render(output);
		}
	}
}
