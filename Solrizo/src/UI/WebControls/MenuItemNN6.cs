/*
 * Renders one menu item as HTML table cells with inline JavaScript handlers, in three forms: a
 * CSS-styled text cell, an icon layout that nests a one-row table (left icon, label or image,
 * right icon), and an image cell that swaps its src. Each form builds mouse-event script strings
 * and joins them with the submenu expand and collapse calls from generateSubGroupExpand and
 * generateSubGroupCollapse. It attaches them either as HtmlTextWriter attributes or by
 * concatenating raw markup. RenderIconItem delegates to RenderImageItem when the item has an
 * Image. Rendering also changes shared menu state: grip items set Menu.IsMovable, and each
 * rendered icon increments Menu.IconCount.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Solrizo.UI.WebControls {
	/// <summary>
	/// Menu for NN6.
	/// </summary>
	internal class MenuItemNN6 : MenuItemRenderBase {
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuItemNN6(XmlElement node, MenuGroupRenderBase parentGroup, WebMenu menu) : base(node, parentGroup, menu) {
		}
  
		#region *** RenderCssItem ***
		/// <summary>
		/// Writes the Css HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderCssItem(System.Web.UI.HtmlTextWriter output) {
			// Attributes added with AddAttribute pile up until the next RenderBeginTag, so
			// everything added before the td below lands on that td.
			output.AddAttribute("class", CssClass);
			string onMouseOver   = "";
			string onMouseOut    = "";
			string onMouseDown   = "";
			string onClick       = "";

			output.AddAttribute("style", "cursor:default;border-style:none;");

			// The class swap is only wired when an over class exists; mouseout restores the plain
			// CssClass.
			if (null != CssClassOver)  {
				onMouseOver = "this.className='" + CssClassOver + "';";
				onMouseOut  = "this.className='" + CssClass + "';";
			}	
				
			// Sub group
			onMouseOver = onMouseOver + generateSubGroupExpand();
			// The expand and collapse calls are empty strings when the item has no submenu or the
			// menu is disabled, so appending them is harmless.
			onMouseOut  = onMouseOut + generateSubGroupCollapse();

			// grip
			if (ItemType == "grip")  {
				// A grip item starts dragging the whole menu on mousedown and stops it on mouseup,
				// using the menu's ClientID to tell the script which menu to move.
				onMouseOver = onMouseOver + "this.style.cursor='move';";
				onMouseDown = "aspnm_startDragging('" + Menu.ClientID + "', event);";
				output.AddAttribute("onmouseup", "aspnm_stopDragging(event);");
				// don't start the capture mouse move yet, because it also cancels menu operation
				Menu.IsMovable = true;
			}

			// Mouseout is emitted only together with mouseover, so a restore handler never appears
			// without its matching change.
			if (onMouseOver != "")  {
				output.AddAttribute("onmouseover", onMouseOver);
				output.AddAttribute("onmouseout",  onMouseOut);
			} 

			// The down class is appended after any drag start, so a grip item with CssClassDown
			// runs both scripts in order.
			if (null != CssClassDown) 
				onMouseDown = onMouseDown + "this.className='" + CssClassDown + "';";

			if (null != onMouseDown)
				output.AddAttribute("onmousedown", onMouseDown);

			// generateClickCommand comes from the base class; an empty result means no onclick
			// attribute.
			onClick = generateClickCommand();
			if (onClick != "")  {
				output.AddAttribute("onclick", onClick);
			}

			// width and height
			if (null != Width)  output.AddAttribute("width", Width.ToString());
			if (null != Height) output.AddAttribute("height", Height.ToString());

			// Client Side ID
			if (null != ClientSideID) output.AddAttribute("id", ClientSideID);

			if (null != TextAlign) output.AddAttribute("align", TextAlign);

			// The label is written inside nobr when NoWrap is set, so the cell text stays on one
			// line.
			output.RenderBeginTag("td");
			if (NoWrap)  output.Write("<nobr>" + Label + "</nobr>");
			else         output.Write(Label);
			output.RenderEndTag();
		}
		#endregion

		#region *** RenderIconItem ***
		/// <summary>
		/// Writes the Icon HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderIconItem(System.Web.UI.HtmlTextWriter output) {
			// width and height
			if (null != Width)  output.AddAttribute("width", Width.ToString());
			// Only width and height are pending when the td begins, so they are the only
			// attributes that go on the outer cell.
			if (null != Height) output.AddAttribute("height", Height.ToString());

			// <td>
			output.RenderBeginTag("td");

			// Added after the td opened, this style, the id, the table layout attributes and the
			// mouse handlers all attach to the table begun below.
			output.AddAttribute("style", "cursor:default;");

			// Client Side ID
			output.AddAttribute("id", ClientSideID);

			output.AddAttribute("cellpadding", "0");
			output.AddAttribute("cellspacing", "0");
			output.AddAttribute("border", "0");

			// Without a Width, the inner table fills its cell at 100%.
			if (null != Width)  output.AddAttribute("width", Width.ToString());
			else                output.AddAttribute("width", "100%");

			if (null != Height) output.AddAttribute("height", Height.ToString());

			// Left Icon Script
			string leftIconScript;
			// Icon ids come from a counter shared across the menu, so each one is unique. For
			// example, with ClientID "m" and IconCount 0, an item with both icons gets 'm_icon_1'
			// on the left and 'm_icon_2' on the right. The quotes are part of the string.
			if (null != LeftIcon) 
				leftIconScript = "'" + Menu.ClientID + "_icon_" + (++Menu.IconCount) + "'";
			else
				leftIconScript = "null";

			// Right Icon Script
			string rightIconScript;
			// The counter is incremented only for icons that exist, so the absent side stays the
			// script literal null.
			if (null != RightIcon) 
				rightIconScript = "'" + Menu.ClientID + "_icon_" + (++Menu.IconCount) + "'";
			else
				rightIconScript = "null";

			// mouse events 
			string onMouseOver   = "";
			string onMouseOut    = "";
			string onMouseDown   = "";
			string onClick       = "";

			// Sub group
			onMouseOver = onMouseOver + generateSubGroupExpand();
			onMouseOut  = onMouseOut + generateSubGroupCollapse();

			// grip
			if (ItemType == "grip")  {
				onMouseOver = onMouseOver + "this.style.cursor='move';";
				onMouseDown = onMouseDown + "aspnm_startDragging('" + Menu.ClientID + "', event);";
				output.AddAttribute("onmouseup", "aspnm_stopDragging(event);");
				// don't start the capture mouse move yet, because it also cancels menu operation
				Menu.IsMovable = true;
			}

			if (onMouseOver != "")  {
				output.AddAttribute("onmouseover", onMouseOver);
				output.AddAttribute("onmouseout",  onMouseOut);
			} 

			if (null != onMouseDown)
				output.AddAttribute("onmousedown", onMouseDown);

			onClick = generateClickCommand();
			if (onClick != "")  {
				output.AddAttribute("onclick", onClick);
			}

			// The class and hover attributes added after this point attach to the tr, not the
			// table.
			output.RenderBeginTag("table");
				// mouseover, mouseout
				if (null !=  CssClass) output.AddAttribute("class", CssClass);
				if (null != CssClassOver) {
					output.AddAttribute("onmouseover", "this.className='" + CssClassOver + "';" );
					output.AddAttribute("onmouseout", "this.className='" + CssClass + "';" );
				}

				// <tr>
				output.RenderBeginTag("tr");
					
					// left icon
					if (null != LeftIcon)  output.Write("<td style=\"padding:0;\" width=" + ParentGroup.MaxLeftIconWidth + "><img id=" + leftIconScript + " src=\"" + LeftIcon + "\" border=0></td>");
					else if (0 != ParentGroup.MaxLeftIconWidth)  output.Write("<td style=\"padding:0;\" width=" + ParentGroup.MaxLeftIconWidth + "><span style=\"font-size:1px;\">&nbsp;</span></td>");

					// image part
					if (null != Image) RenderImageItem(output);
					else {
						// With no Image, the label goes in its own td with the same hover class
						// swap. Spacer cells at the group's MaxLeftIconWidth and MaxRightIconWidth
						// keep columns aligned when this item lacks an icon.
						output.Write("<td style=\"border-style:none;\" class=\"" + CssClass + "\" " );
							if (null != CssClassOver) output.Write( "onmouseover=\"this.className='"+CssClassOver+"';\" onmouseout=\"this.className='"+CssClass+"';\"");
							if (null != TextAlign)    output.Write(" align=" + TextAlign);
						if (NoWrap)  output.Write("><nobr>" + Label + "</nobr></td>");
						else         output.Write(">" + Label + "</td>");
					}

					// right icon
					if (null != RightIcon)  output.Write("<td align=right style=\"padding:0;\" width=" + ParentGroup.MaxRightIconWidth + "><img id=" + rightIconScript + " src=\"" + RightIcon + "\" border=0></td>");
					else if (0 != ParentGroup.MaxRightIconWidth)  output.Write("<td align=right style=\"padding:0;\" width=" + ParentGroup.MaxRightIconWidth + "><span style=\"font-size:1px;\">&nbsp;</span></td>");

				// </tr>
				output.RenderEndTag();

			// </table>
			output.RenderEndTag();

			// </td>
			output.RenderEndTag();
		}
		#endregion

		#region *** RenderImageItem ***
		/// <summary>
		/// Writes the Image HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderImageItem(System.Web.UI.HtmlTextWriter output) {
			// start <td>
			string itemTag = "<td";
			// The whole image cell is built as one string and written once at the end.
			if (null != Width)        itemTag = itemTag + " width=\"" + Width.ToString() + "\"";
			if (null != Height)       itemTag = itemTag + " height=\"" + Height.ToString() + "\"";
			if (null != ClientSideID) itemTag = itemTag + " id=\"" + ClientSideID + "\"";

			// mouse events 
			string onMouseOver   = "";
			string onMouseOut    = "";
			string onMouseDown   = "";
			string onMouseUp     = "";
			string onClick       = "";

			// Sub group
			onMouseOver = generateSubGroupExpand();
			// These submenu handlers go on the td; the img gets its own handlers further down.
			onMouseOut  = generateSubGroupCollapse();

			// common event handlers
			if (onMouseOver != "")  {
				itemTag = itemTag + " onmouseover=\"" + onMouseOver + "\"";
				itemTag = itemTag + " onmouseout=\"" + onMouseOut + "\"";
			}

			// close <td>
			itemTag = itemTag + ">";

			onClick = generateClickCommand();
			if (onClick != "")  {
				// A click command becomes a javascript: link wrapped around the img, closed after
				// the img tag.
				itemTag = itemTag + "<a href=\"javascript:" + onClick + "\">";
			}

			// start <img>
			itemTag = itemTag + "<img src=\"" + Image + "\" border=\"0\"";

			// width, height, cssclass
			if (null != Width)    itemTag = itemTag + " width=\"" + Width.ToString() + "\"";
			if (null != Height)   itemTag = itemTag + " height=\"" + Height.ToString() + "\"";
			if (null != CssClass) itemTag = itemTag + " class=\"" + CssClass + "\"";

			// image and csscalss over/down/hand
			if (null != ImageOver) {
				// With ImageOver set, hovering the img swaps its src to ImageOver and mouseout
				// restores Image.
				onMouseOver = "this.src='" + ImageOver + "';";
				onMouseOut  = "this.src='" + Image + "';";
			}

			if (null != CssClassOver) 
			{	
				onMouseOver = onMouseOver + "this.className='" + CssClassOver + "';";
				onMouseOut  = onMouseOut + "this.className='" + CssClass + "';";
			}	

			// grip
			if (ItemType == "grip")  {
				// For an image grip, drag start and stop are held in separate strings, because
				// mouseup gets its own attribute on the img.
				onMouseOver = onMouseOver + "this.style.cursor='move';";
				onMouseDown = "aspnm_startDragging('" + Menu.ClientID + "', event);";
				onMouseUp   = "aspnm_stopDragging(event);";
				// don't start the capture mouse move yet, because it also cancels menu operation
				Menu.IsMovable = true;
			}

			// mouseover/mouseout on <img>
			if (onMouseOver != "")  {
				itemTag = itemTag + " onmouseover=\"" + onMouseOver + "\"";
				itemTag = itemTag + " onmouseout=\"" + onMouseOut + "\"";
			} 

			// The down image and down class scripts are appended after any drag start, so all of
			// them run on mousedown.
			if (null != ImageDown) onMouseDown = onMouseDown + "this.src='" + ImageDown + "';";
			if (null != CssClassDown) onMouseDown = onMouseDown + "this.className='" + CssClassDown + "';";

			if (onMouseDown != "")
				itemTag = itemTag + " onmousedown=\"" + onMouseDown + "\"";

			if (onMouseUp != "")
				itemTag = itemTag + " onmouseup=\"" + onMouseUp + "\"";

			// close <img> tag
			itemTag = itemTag + ">";

			// link end
			if (onClick != "")  itemTag = itemTag + "</a>";

			// end <td>
			itemTag += "</td>";

			output.Write(itemTag);
		}
		#endregion

		#region *** generateSubGroupExpand ***
		/// <summary>
		/// Generates the Javascript action to expand the submenu attached to this item.
		/// </summary>
		protected string generateSubGroupExpand() {
			string js = "";
			// A submenu exists only when the item node has children. Its first child is taken as
			// the submenu group and must carry a ClientSideID attribute, or reading Value fails.
			if (ItemNode.HasChildNodes && Menu.Enabled)  {

				// Expandirection
				string expandDirection;
				// ExpandDirection from the submenu node is honoured only in FreeStyle. In
				// ExplorerMenu, an item whose grandparent node is MenuData expands belowleft.
				// Everything else expands rightdown.
				if (null != ItemNode.ChildNodes[0].Attributes["ExpandDirection"] && WebMenuStyle.FreeStyle == Menu.MenuStyle)
					expandDirection = ItemNode.ChildNodes[0].Attributes["ExpandDirection"].Value.ToLower();
				else if(ItemNode.ParentNode.ParentNode.Name == "MenuData" && WebMenuStyle.ExplorerMenu == Menu.MenuStyle)
					expandDirection = "belowleft";
				else
					expandDirection = "rightdown";

				// ExpandOffsetX / Y
				string expandOffsetX = "0";
				string expandOffsetY = "0";
				// Offsets are inserted unquoted as script numbers and default to 0.
				if (null != ItemNode.ChildNodes[0].Attributes["ExpandOffsetX"])
					expandOffsetX = ItemNode.ChildNodes[0].Attributes["ExpandOffsetX"].Value;
				if (null != ItemNode.ChildNodes[0].Attributes["ExpandOffsetY"])
					expandOffsetY = ItemNode.ChildNodes[0].Attributes["ExpandOffsetY"].Value;

				// get the effect for this expansion
				string Effect = getExpandEffect();

				// call js function
				js  = " aspnm_itemMsOver('" + ClientSideID + "', '";
				// For example, item "i1", submenu "g2", rightdown, offsets 0 and 0, and
				// ExpandDelay 100 give " aspnm_itemMsOver('i1', 'g2', 'rightdown', 0, 0, 100);".
				js  = js + ItemNode.ChildNodes[0].Attributes["ClientSideID"].Value + "', '";   // clientside id of submenu
				js  = js + expandDirection + "', ";
				js  = js + expandOffsetX + ", ";
				js  = js + expandOffsetY + ", ";
				js  = js + Menu.ExpandDelay.ToString() + ");";
			}

			return js;
		}
		#endregion

		#region *** generateSubGroupCollapse ***
		/// <summary>
		/// Generates the Javascript action to collapse  the submenu attached to this item.
		/// </summary>
		protected string generateSubGroupCollapse() {
			string js = "";
			// This uses the same submenu test as expansion, so the collapse call is present
			// exactly when an expand call is.
			if (ItemNode.HasChildNodes && Menu.Enabled)  {
				// call js function
				js  = "aspnm_itemMsOut('" + ClientSideID + "', '";
				// The collapse call also passes the parent group's id and the browser event
				// object, after the delay.
				js  = js + ParentGroup.ClientSideID + "', '";
				js  = js + ItemNode.ChildNodes[0].Attributes["ClientSideID"].Value + "', ";
				js  = js + Menu.ExpandDelay.ToString() + ", event);";
			}

			return js;
		}
		#endregion
	}
}
