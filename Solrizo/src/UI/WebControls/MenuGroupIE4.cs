/*
 * Renders menu groups and their items as HTML tables with inline script handlers for a DHTML
 * client menu. A group's RenderHorizontal or RenderVertical opens a table in RenderStart, walks
 * the group node's children, passes each MenuItem element to RenderItem, and closes the table in
 * RenderEnd. RenderItem builds a MenuItemIE4 and renders it only if it is visible. Attributes go
 * through HtmlTextWriter.AddAttribute, which queues them for the next RenderBeginTag, so the order
 * of those calls decides which element receives them. Item handlers call client functions such as
 * aspnm_itemMsOver and aspnm_updateCell with client ids read from the XML, and icon rendering
 * advances a counter kept on the menu.
 */
namespace Solrizo.UI.WebControls
{
	using System;
	using System.Xml;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// For Microsoft IE4 or higher(DHTML enabled)
	/// </summary>
	internal class MenuGroupIE4 : MenuGroupRenderBase
	{
		public MenuGroupIE4(XmlElement node, WebMenu menu) 
			: base(node, menu)
		{
		}

		/// <summary>
		/// Lays out every item in a single row; child nodes that are not MenuItem elements, such as
		/// whitespace or comments, are skipped.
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
			this.RenderStart(output);
			for(int i = 0; i < this.GroupNode.ChildNodes.Count; i++)
			{
				// A row is opened for every child node before the MenuItem check is made, so each
				// item sits in its own row.
				output.RenderBeginTag("tr");
				if(
					this.GroupNode.ChildNodes[i].NodeType == XmlNodeType.Element &&
					this.GroupNode.ChildNodes[i].Name == "MenuItem"
					)
					this.RenderItem(output, this.GroupNode.ChildNodes[i]);
				output.RenderEndTag();
			}
			this.RenderEnd(output);;
		}

		public override void RenderStart(System.Web.UI.HtmlTextWriter output)
		{
			// The default style wins over CssClass; with neither, no class attribute is written.
			if(this.useDefaultStyle())
				output.AddAttribute("class", "aspnmG");
			else
				if(this.CssClass != null)
				output.AddAttribute("class", this.CssClass);
			output.AddAttribute("cellspacing", this.ItemSpacing.ToString());
			if(this.ClientSideID != null)
				output.AddAttribute("id", this.ClientSideID);
			// Nested groups start hidden and absolutely positioned at the origin, so they take no
			// room in the page flow.
			if(!this.IsTopGroup())
				output.AddAttribute("style", "position:absolute;visibility:hidden;z-index:999;left:0px;top:0px;");
			// A top group stretches to 100% when the menu has an explicit width or height;
			// otherwise the group's own Width or Height is used, if set.
			if(this.IsTopGroup() && !this.Menu.Width.IsEmpty)
				output.AddAttribute("width", "100%");
			else
				if(this.Width != null)
				output.AddAttribute("width", this.Width.ToString());
			
			if(this.IsTopGroup() && !this.Menu.Height.IsEmpty)
				output.AddAttribute("height", "100%");
			else
				if(this.Height != null)
				output.AddAttribute("height", this.Height.ToString());
			
			output.AddAttribute("cellpadding", "0");
			output.AddAttribute("border", "0");
			string msOver, msOut, mdOut;
			// A group whose parent is a MenuItem is a submenu. Its mouse-out call passes its own
			// id, the owning item's id, that item's group id, the expand delay and the collapse
			// effect. For example, group G2 under item I1 in group G1 with delay 500 gives
			// aspnm_groupMsOut('G2', 'I1', 'G1', 500, null). Both lookups need a ClientSideID
			// attribute, or Value throws NullReferenceException.
			if(this.GroupNode.ParentNode.Name == "MenuItem")
			{
				msOver = "aspnm_groupMsOver('" + this.ClientSideID + "')";
				msOut ="if (document.readyState == 'complete') aspnm_groupMsOut('" + this.ClientSideID + "', '";
				msOut += this.GroupNode.ParentNode.Attributes["ClientSideID"].Value + "', '";
				msOut += this.GroupNode.ParentNode.ParentNode.Attributes["ClientSideID"].Value + "', ";
				msOut += this.Menu.ExpandDelay.ToString() + ", ";
				msOut += this.getCollapseEffect() + ");";
				// The scripts are built either way, but they are attached only while the menu is
				// enabled.
				if(this.Menu.Enabled)
				{
					output.AddAttribute("onmouseover", msOver);
					output.AddAttribute("onmouseout", msOut);
				}
			}
			else
			{
				// A top-level group has no owning item or parent group, so it passes null for
				// both.
				mdOut = "if (document.readyState == 'complete') aspnm_groupMsOut('" + this.ClientSideID + "', null, null, ";
				mdOut += this.Menu.ExpandDelay + ");";
				if(this.Menu.Enabled)
					output.AddAttribute("onmouseout", mdOut);
			}
			output.AddStyleAttribute("z-index", "999");
			output.RenderBeginTag("table");
		}

		/// <summary>
		/// Returned as script text, so the collapse-effect argument in the generated call is the
		/// JavaScript literal null.
		/// </summary>
		protected string getCollapseEffect()
		{
			return "null";
		}

		public override void RenderEnd(System.Web.UI.HtmlTextWriter output)
		{
			output.RenderEndTag();
		}

		/// <summary>
		/// An item whose IsVisible is false writes nothing, not even an empty cell.
		/// </summary>
		public override void RenderItem(System.Web.UI.HtmlTextWriter output, XmlNode itemNode)
		{
			MenuItemIE4 menuItem = new MenuItemIE4((XmlElement)itemNode, this, this.Menu);
			if(menuItem.IsVisible)
				menuItem.Render(output);
		}
	}

	internal class MenuItemIE4 : MenuItemRenderBase
	{

		public MenuItemIE4(XmlElement node, MenuGroup parentGroup, WebMenu menu) 
			: base(node, parentGroup, menu)
		{
		}

		public override void RenderCssItem(System.Web.UI.HtmlTextWriter output)
		{
			output.AddAttribute("class", this.CssClass);
			
			string msOver = "";
			string msOut = "";
			string mdDown = "";
			string mdUp = "";
			string clickCommand = "";
			// Class swapping on hover needs an over class. The subgroup scripts are appended in
			// any case, so msOver may hold only those.
			if(this.CssClassOver != null)
			{
				msOver = "this.className='" + this.CssClassOver + "';";
				msOut = "this.className='" + this.CssClass + "';";
			}
			msOver += this.generateSubGroupExpand();
			msOut += this.generateSubGroupCollapse();
			
			// A grip item becomes a drag handle, and rendering it sets IsMovable on the whole menu
			// as a side effect.
			if(this.ItemType == "grip")
			{
				msOver += "this.style.cursor='move';";
				mdDown = "aspnm_startDragging('" + this.Menu.ClientID + "');";
				output.AddAttribute("onmouseup", "aspnm_stopDragging();");
				this.Menu.IsMovable = true;
			}

			if(msOver != "")
			{
				output.AddAttribute("onmouseover", msOver);
				output.AddAttribute("onmouseout", msOut);
			}
			// Pressing applies the down class. Releasing restores the over class, because the
			// pointer is still on the item.
			if(this.CssClassDown != null)
			{
				mdDown = mdDown + "this.className='" + this.CssClassDown + "';";
				mdUp = mdUp + "this.className='" + this.CssClassOver + "';";
			}
			if(mdDown != "")
			{
				output.AddAttribute("onmousedown", mdDown);
				output.AddAttribute("onmouseup", mdUp);
			}
			// Returning false cancels the browser's default handling of mouse moves and double
			// clicks on the item.
			output.AddAttribute("onmousemove", "return false;");
			output.AddAttribute("ondblclick", "return false;");

			clickCommand = this.generateClickCommand();
			if(clickCommand != "")
				output.AddAttribute("onclick", clickCommand);

			if(this.Width != null)
				output.AddAttribute("width", this.Width.ToString());
			if(this.Height != null)
				output.AddAttribute("height", this.Height.ToString());
			if(this.ClientSideID != null)
				output.AddAttribute("id", this.ClientSideID);
			if(this.TextAlign != null)
				output.AddAttribute("align", this.TextAlign);

			output.RenderBeginTag("td");
			// Label is written as raw markup, not encoded.
			if(this.NoWrap)
				output.Write("<nobr>" + this.Label + "</nobr>");
			else
				output.Write(this.Label);
			output.RenderEndTag();
		}

		/// <summary>
		/// Queues width and height for the outer td. The attributes queued after
		/// RenderBeginTag("td") attach to the inner table opened further down, together with the
		/// handlers, so that table carries the item's class, id and scripts.
		/// </summary>
		public override void RenderIconItem(System.Web.UI.HtmlTextWriter output)
		{
			if(this.Width != null)
				output.AddAttribute("width", this.Width.ToString());
			if(this.Height != null)
				output.AddAttribute("height", this.Height.ToString());
			output.RenderBeginTag("td");
			
			if(this.CssClass != null)
				output.AddAttribute("class", this.CssClass);
			output.AddAttribute("id", this.ClientSideID);
			output.AddAttribute("cellpadding", "0");
			output.AddAttribute("cellspacing", "0");
			output.AddAttribute("border", "0");
			output.AddAttribute("width", "100%");
			output.AddAttribute("height", "100%");
			
			string leftID;
			// The menu's IconCount is shared by all items, so each icon gets a distinct id. With
			// ClientID M1 and IconCount 0, an item with both icons gets 'M1_icon_1' and
			// 'M1_icon_2'. The quotes make the id a script string; an absent icon is passed as
			// null.
			if(this.LeftIcon != null)
			{
				this.Menu.IconCount++;
				leftID = "'" + Menu.ClientID + "_icon_" + Menu.IconCount.ToString() + "'";
			}
			else
				leftID = "null";
					
			string rightID;
			if(this.RightIcon != null)
			{
				this.Menu.IconCount++;
				rightID = "'" + Menu.ClientID + "_icon_" + Menu.IconCount.ToString() + "'";
			}
			else
				rightID = "null";
						
			string msOver = "";
			string msOut = "";
			if(this.CssClassOver != null || this.LeftIconOver != null || this.RightIconOver != null)
			{
				// The readyState guard keeps the call from running until the document has fully
				// loaded. The arguments are the cell id, the class to apply, and each icon's id
				// and image, followed by the state name.
				msOver = "if (document.readyState == 'complete') aspnm_updateCell('" + this.ClientSideID + "', '" + this.CssClassOver + "', ";
				msOver = msOver + leftID + ", '" + LeftIconOver + "', ";
				msOver = msOver + rightID + ", '" + RightIconOver + "', 'over');";
				msOut = "if (document.readyState == 'complete') aspnm_updateCell('" + this.ClientSideID + "', '" + this.CssClass + "', ";
				msOut = msOut + leftID + ", '" + LeftIcon + "', ";
				msOut = msOut + rightID + ", '" + RightIcon + "', 'out');";
			}

			msOver = msOver + this.generateSubGroupExpand();
			msOut = msOut + this.generateSubGroupCollapse();

			
			string mdDown = "";
			string mdUp = "";
			if(this.CssClassDown != null || this.LeftIconDown != null || this.RightIconDown != null)
			{
				mdDown = "if (document.readyState == 'complete') aspnm_updateCell('" + this.ClientSideID + "', '" + this.CssClassDown + "', ";
				mdDown = mdDown + leftID + ", '" + LeftIconDown + "', ";
				mdDown = mdDown + rightID + ", '" + RightIconDown + "', 'down');";
				mdUp = "if (document.readyState == 'complete') aspnm_updateCell('" + this.ClientSideID + "', '" + this.CssClassOver + "', ";
				mdUp = mdUp + leftID + ", '" + LeftIconOver + "', ";
				mdUp = mdUp + rightID + ", '" + RightIcon + "', 'down');";
			}

			if(this.ItemType == "grip")
			{
				msOver = msOver + "this.style.cursor='move';";
				mdDown = mdDown + "aspnm_startDragging('" + this.Menu.ClientID + "');";
				output.AddAttribute("onmouseup", "aspnm_stopDragging();");
				this.Menu.IsMovable = true;
			}

			if(msOver != "")
			{
				output.AddAttribute("onmouseover", msOver);
				output.AddAttribute("onmouseout", msOut);
			}
			if(mdDown != null)
			{
				output.AddAttribute("onmousedown", mdDown);
				output.AddAttribute("onmouseup", mdUp);
			}
			output.AddAttribute("onmousemove", "return false;");
			output.AddAttribute("ondblclick", "return false;");

			string clickCommand = this.generateClickCommand();
			if(clickCommand != "")
				output.AddAttribute("onclick", clickCommand);

			output.RenderBeginTag("table");
			output.RenderBeginTag("tr");

			// When the group reserves a left-icon width, items without a left icon still get an
			// empty cell of that width, so labels line up down the group.
			if(this.LeftIcon != null)
				output.Write("<td style=\"padding:0;\" width=" + 
					this.ParentGroup.MaxLeftIconWidth + "><img id=" + leftID + " src=\"" + 
					this.LeftIcon + "\" border=0></td>");
			else
				if(this.ParentGroup.MaxLeftIconWidth != 0)
				output.Write("<td style=\"padding:0;\" width=" + this.ParentGroup.MaxLeftIconWidth + "></td>");

			// An image item replaces the label cell with the cell built by RenderImageItem.
			if(this.Image != null)
				this.RenderImageItem(output);
			else
			{
				output.Write("<td");
				if(this.TextAlign != null)
					output.Write(" align=" + this.TextAlign);
				if(this.NoWrap)
					output.Write("><nobr>" + this.Label + "</nobr></td>");
				else
					output.Write(">" + this.Label + "</td>");
			}
			if(this.RightIcon != null)
				output.Write("<td align=right style=\"padding:0;\" width=" + 
					this.ParentGroup.MaxRightIconWidth + "><img id=" + rightID + " src=\"" + 
					this.RightIcon + "\" border=0></td>");
			else
				if(this.ParentGroup.MaxRightIconWidth != 0)
				output.Write("<td align=right style=\"padding:0;\" width=" + this.ParentGroup.MaxRightIconWidth + "></td>");
			// Closes the inner row and table, then the outer td.
			output.RenderEndTag();
			output.RenderEndTag();

			output.RenderEndTag();
		}

		/// <summary>
		/// Builds the whole cell as one string, not through the writer's tag stack, so the td and
		/// the img can get different handlers. The td carries the subgroup expand and collapse
		/// scripts, and the img carries image swap, class swap and drag scripts.
		/// </summary>
		public override void RenderImageItem(System.Web.UI.HtmlTextWriter output)
		{
			string item = "<td";

			if(this.Width != null)
				item = item + " width=" + this.Width.ToString();
			if(this.Height != null)
				item = item + " height=" + this.Height.ToString();
			if(this.ClientSideID != null)
				item = item + " id=" + this.ClientSideID;
			
			string msOver = "";
			string msOut = "";
			string mdDown = "";
			string mdUp = "";

			msOver = this.generateSubGroupExpand();
			msOut = this.generateSubGroupCollapse();
			if(msOver != "")
			{
				item = item + " onmouseover=\"" + msOver + "\"";
				item = item + " onmouseout=\"" + msOut + "\"";
			}

			item += ">";

			string clickCommand = this.generateClickCommand();
			if(clickCommand != "")
				item = item + "<a href=javascript:" + clickCommand + ">";
			item = item + "<img src=\"" + this.Image + "\" border=0";
			if(this.Width != null)
				item = item + " width=" + this.Width.ToString();
			if(this.Height != null)
				item = item + " height=" + this.Height.ToString();
			if(this.CssClass != null)
				item = item + " class=" + this.CssClass;

			// From here msOver and msOut are reused for the img. An ImageOver replaces the
			// subgroup script, and without one that script is kept and extended.
			if(this.ImageOver != null)
			{
				msOver = "this.src='" + this.ImageOver + "';";
				msOut = "this.src='" + this.Image + "';";
			}
			if(this.CssClassOver != null)
			{
				msOver = msOver + "this.className='" + this.CssClassOver + "';";
				msOut = msOut + "this.className='" + this.CssClass + "';";
			}
			if(this.ItemType == "grip")
			{
				msOver += "this.style.cursor='move';";
				mdDown = "aspnm_startDragging('" + this.Menu.ClientID + "');";
				mdUp = "aspnm_stopDragging();";
				this.Menu.IsMovable = true;
			}

			if(msOver != "")
			{
				item = item + " onmouseover=\"" + msOver + "\"";
				item = item + " onmouseout=\"" + msOut + "\"";
			}

			if(this.ImageDown != null)
			{
				mdDown = mdDown + "this.src='" + this.ImageDown + "';";
				// Mouse-up restores the over image (or the plain image when there is none), because
				// the pointer is still on the image when the button is released.
				mdUp = mdUp + "this.src='" + (this.ImageOver != null ? this.ImageOver : this.Image) + "';";
			}
			if(this.CssClassDown != null)
				mdDown = mdDown + "this.className='" + this.CssClassDown + "';";
			if(mdDown != "")
				item = item + " onmousedown=\"" + mdDown + "\"";
			if(mdUp != "")
				item = item + " onmouseup=\"" + mdUp + "\"";
			item = item + " onmousemove=\"return false;\"";
			item = item + " ondblclick=\"return false;\"";
			output.AddAttribute("onmousemove", "return false;");

			item += ">";
			if(clickCommand != "")
				item = item + "</a>";
			item = item + "</td>";
			output.Write(item);
		}

		/// <summary>
		/// The first child of the item node must be the submenu element and carry a ClientSideID.
		/// Direction comes from its ExpandDirection only in FreeStyle. In TraditionalStyle, an item
		/// whose group sits directly under MenuData opens belowleft. Any other case uses rightdown.
		/// </summary>
		protected string generateSubGroupExpand()
		{
			string result = "";
			if(this.ItemNode.HasChildNodes && this.Menu.Enabled)
			{
				string expandDirection;
				if(this.ItemNode.ChildNodes[0].Attributes["ExpandDirection"] != null && this.Menu.MenuStyle == WebMenuStyle.FreeStyle)
					expandDirection = this.ItemNode.ChildNodes[0].Attributes["ExpandDirection"].Value.ToLower();
				else
					if(this.ItemNode.ParentNode.ParentNode.Name == "MenuData" && this.Menu.MenuStyle == WebMenuStyle.TraditionalStyle)
					expandDirection = "belowleft";
				else
					expandDirection = "rightdown";
				// Offsets default to 0 and are inserted unquoted, so attribute values go into the
				// script as they are written.
				string expandOffsetX = "0";
				string expandOffsetY = "0";
				if(this.ItemNode.ChildNodes[0].Attributes["ExpandOffsetX"] != null)
					expandOffsetX = this.ItemNode.ChildNodes[0].Attributes["ExpandOffsetX"].Value;
				if(this.ItemNode.ChildNodes[0].Attributes["ExpandOffsetY"] != null)
					expandOffsetY = this.ItemNode.ChildNodes[0].Attributes["ExpandOffsetY"].Value;
				string expandEffect = this.getExpandEffect();
				result = "if (document.readyState == 'complete') aspnm_itemMsOver('" + this.ClientSideID + "', '";
				result = result + this.ItemNode.ChildNodes[0].Attributes["ClientSideID"].Value + "', '";
				result = result + expandDirection + "', ";
				result = result + expandOffsetX + ", ";
				result = result + expandOffsetY + ", ";
				result = result + this.Menu.ExpandDelay.ToString() + ", ";
				result = result + expandEffect + ");";
			}
			return result;
		}
		/// <summary>
		/// Passes the item's id, its group's id and the submenu's id, so the client can tell which
		/// group the pointer left from.
		/// </summary>
		protected string generateSubGroupCollapse()
		{
			string result = "";
			if(this.ItemNode.HasChildNodes && this.Menu.Enabled)
			{
				result = "if (document.readyState == 'complete') aspnm_itemMsOut('" + this.ClientSideID + "', '";
				result = result + this.ParentGroup.ClientSideID + "', '";
				result = result + this.ItemNode.ChildNodes[0].Attributes["ClientSideID"].Value + "', ";
				result = result + this.Menu.ExpandDelay.ToString() + ", ";
				result = result + this.getCollapseEffect() + ");";
			}
			return result;
		}
	}
}
