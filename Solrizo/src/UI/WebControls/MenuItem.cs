/*
 * Wraps the XmlElement for one menu item and exposes its attributes as typed properties that read
 * and write the element directly, falling back to defaults from WebMenu for some values. Image and
 * icon paths are stored relative to Menu.ImagesBaseURL and returned with that prefix. The
 * constructor registers hover and pressed images with the menu and flags page validation when this
 * item caused the postback. MenuItemRenderBase picks image, icon or CSS rendering and builds the
 * click script and expand effect. MenuItemDefault writes the matching HTML cells.
 */
using System;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Solrizo.UI.WebControls 
{
	/// <summary>
	/// No values are cached: every getter reads ItemNode again, so edits to the XML show up at
	/// once. ItemNode and Menu must be set before any property is used, and the parameterless
	/// constructor leaves both of them null.
	/// </summary>
	public class MenuItem 
	{
		private MenuGroup _ParentGroup;
		internal WebMenu Menu;
		internal XmlElement ItemNode;
		internal string ClientSideID;

		/// <summary>
		/// An explicit attribute takes precedence; without one, the item inherits
		/// Menu.CausesValidation. bool.Parse accepts only "True" or "False", in any case, and
		/// throws on any other text.
		/// </summary>
		public bool CausesValidation {
			get {
				if (ItemNode.Attributes["CausesValidation"] != null)
					return bool.Parse(ItemNode.Attributes["CausesValidation"].Value);
				else if (Menu.CausesValidation)
					return true;
				else
					return false;
			}
			set { ItemNode.SetAttribute("CausesValidation", value.ToString()); }
		}
		
		public string ClientSideOnClick {
			get {
				if (ItemNode.Attributes["ClientSideOnClick"] != null)
					return ItemNode.Attributes["ClientSideOnClick"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("ClientSideOnClick", value); }
		}

		/// <summary>
		/// Lookup order: the item's own attribute, then Menu.DefaultItemCssClass (only for items
		/// without an Image), then "aspnmI" when the menu uses its default style, else null. The
		/// setter drops "aspnmI", so the built-in default is never written into the XML.
		/// </summary>
		public string CssClass {
			get {
				if (ItemNode.Attributes["CssClass"] != null)
					return ItemNode.Attributes["CssClass"].Value;
				else if (Image == null && Menu.DefaultItemCssClass != null)
					return Menu.DefaultItemCssClass;
				else if (Menu.useDefaultStyle)
					return "aspnmI";
				else
					return null;
			}
			set { if (value != "aspnmI") ItemNode.SetAttribute("CssClass", value); }
		}
		
		/// <summary>
		/// Same fallback chain as CssClass, with "aspnmID" as the default-style value that the
		/// setter refuses to store.
		/// </summary>
		public string CssClassDown {
			get {
				if (ItemNode.Attributes["CssClassDown"] != null)
					return ItemNode.Attributes["CssClassDown"].Value;
				else if (Image == null && Menu.DefaultItemCssClassDown != null)
					return Menu.DefaultItemCssClassDown;
				else if (Menu.useDefaultStyle)
					return "aspnmID";
				else
					return null;
			}
			set { if (value != "aspnmID") ItemNode.SetAttribute("CssClassDown", value); }
		}
		
		/// <summary>
		/// Same fallback chain as CssClass, with "aspnmIO" as the default-style value that the
		/// setter refuses to store.
		/// </summary>
		public string CssClassOver {
			get {
				if (ItemNode.Attributes["CssClassOver"] != null)
					return ItemNode.Attributes["CssClassOver"].Value;
				else if (Image == null && Menu.DefaultItemCssClassOver != null)
					return Menu.DefaultItemCssClassOver;
				else if (Menu.useDefaultStyle)
					return "aspnmIO";
				else
					return null;
			}
			set { if (value != "aspnmIO") ItemNode.SetAttribute("CssClassOver", value); }
		}
		
		/// <summary>
		/// Returned as the raw attribute text; null means the renderers emit no height attribute.
		/// </summary>
		public string Height {
			get {
				if (ItemNode.Attributes["Height"] != null)
					return ItemNode.Attributes["Height"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("Height", value.ToString()); }
		}
		
		public string ID {
			get {
				if (ItemNode.Attributes["ID"] != null)
					return ItemNode.Attributes["ID"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("ID", value); }
		}
		
		/// <summary>
		/// Example: with ImagesBaseURL "img/" and stored value "a.gif", the getter returns
		/// "img/a.gif". Setting "img/a.gif" removes every occurrence of "img/" and stores "a.gif",
		/// so the stored value stays relative across a get and set. The other image and icon
		/// properties follow the same pattern.
		/// </summary>
		public string Image {
			get {
				if (ItemNode.Attributes["Image"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["Image"].Value;
					else
						return ItemNode.Attributes["Image"].Value;
				else
					return null;
			}
			set { 
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("Image", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("Image", value);
			}
		}
		
		public string ImageDown {
			get {
				if (ItemNode.Attributes["ImageDown"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["ImageDown"].Value;
					else
						return ItemNode.Attributes["ImageDown"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("ImageDown", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("ImageDown", value);
			}
		}
		
		public string ImageOver {
			get {
				if (ItemNode.Attributes["ImageOver"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["ImageOver"].Value;
					else
						return ItemNode.Attributes["ImageOver"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("ImageOver", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("ImageOver", value);
			}
		}
		
		/// <summary>
		/// An absent attribute means enabled. A disabled item gets an empty click command in
		/// generateClickCommand.
		/// </summary>
		public bool IsDisabled {
			get {
				if (ItemNode.Attributes["IsDisabled"] != null)
					return bool.Parse(ItemNode.Attributes["IsDisabled"].Value);
				else
					return false;
			}
			set { ItemNode.SetAttribute("IsDisabled", value.ToString()); }
		}
		
		/// <summary>
		/// An absent attribute means visible. MenuGroupDefault.RenderItem skips items whose value
		/// is false.
		/// </summary>
		public bool IsVisible {
			get {
				if (ItemNode.Attributes["IsVisible"] != null)
					return bool.Parse(ItemNode.Attributes["IsVisible"].Value);
				else
					return true;
			}
			set { ItemNode.SetAttribute("IsVisible", value.ToString()); }
		}
	    
		/// <summary>
		/// The value is lowercased on read but stored exactly as given.
		/// </summary>
		public string ItemType {
			get {
				if (ItemNode.Attributes["ItemType"] != null)
					return ItemNode.Attributes["ItemType"].Value.ToLower();
				else
					return null;
			}
			set { ItemNode.SetAttribute("ItemType", value); }
		}
		
		public string Label {
			get {
				if (ItemNode.Attributes["Label"] != null)
					return ItemNode.Attributes["Label"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("Label", value); }
		}

        public string Depart
        {
            get
            {
                if (ItemNode.Attributes["Depart"] != null)
                    return ItemNode.Attributes["Depart"].Value;
                else
                    return null;
            }
            set { ItemNode.SetAttribute("Depart", value); }
        }

		public string LeftIcon {
			get {
				if (ItemNode.Attributes["LeftIcon"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["LeftIcon"].Value;
					else
						return ItemNode.Attributes["LeftIcon"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("LeftIcon", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("LeftIcon", value);
			}
		}
		
		public string LeftIconDown {
			get {
				if (ItemNode.Attributes["LeftIconDown"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["LeftIconDown"].Value;
					else
						return ItemNode.Attributes["LeftIconDown"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("LeftIconDown", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("LeftIconDown", value);
			}
		}
		
		/// <summary>
		/// -1 signals that the attribute is absent. int.Parse throws on non-numeric text. The other
		/// icon width and height properties use the same convention.
		/// </summary>
		public int LeftIconHeight {
			get {
				if (ItemNode.Attributes["LeftIconHeight"] != null)
					return int.Parse(ItemNode.Attributes["LeftIconHeight"].Value);
				else
					return -1;
			}
			set { ItemNode.SetAttribute("LeftIconHeight", value.ToString()); }
		}
		
		public string LeftIconOver {
			get {
				if (ItemNode.Attributes["LeftIconOver"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["LeftIconOver"].Value;
					else
						return ItemNode.Attributes["LeftIconOver"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("LeftIconOver", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("LeftIconOver", value);
			}
		}

		public int LeftIconWidth {
			get {
				if (ItemNode.Attributes["LeftIconWidth"] != null)
					return int.Parse(ItemNode.Attributes["LeftIconWidth"].Value);
				else
					return -1;
			}
			set { ItemNode.SetAttribute("LeftIconWidth", value.ToString()); }
		}

		public bool NoWrap {
			get {
				if (ItemNode.Attributes["NoWrap"] != null)
					return bool.Parse(ItemNode.Attributes["NoWrap"].Value);
				else
					return false;
			}
			set { ItemNode.SetAttribute("NoWrap", value.ToString()); }
		}
		
		public MenuGroup ParentGroup {
			get { return _ParentGroup; }
		}
		
		public string RightIcon {
			get {
				if (ItemNode.Attributes["RightIcon"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["RightIcon"].Value;
					else
						return ItemNode.Attributes["RightIcon"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("RightIcon", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("RightIcon", value);
			}
		}
		
		public string RightIconDown {
			get {
				if (ItemNode.Attributes["RightIconDown"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["RightIconDown"].Value;
					else
						return ItemNode.Attributes["RightIconDown"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("RightIconDown", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("RightIconDown", value);
			}
		}
		
		public int RightIconHeight {
			get {
				if (ItemNode.Attributes["RightIconHeight"] != null)
					return int.Parse(ItemNode.Attributes["RightIconHeight"].Value);
				else
					return -1;
			}
			set { ItemNode.SetAttribute("RightIconHeight", value.ToString()); }
		}
		
		public string RightIconOver {
			get {
				if (ItemNode.Attributes["RightIconOver"] != null)
					if (Menu.ImagesBaseURL != null)
						return Menu.ImagesBaseURL + ItemNode.Attributes["RightIconOver"].Value;
					else
						return ItemNode.Attributes["RightIconOver"].Value;
				else
					return null;
			}
			set {
				if (Menu.ImagesBaseURL != null)
					ItemNode.SetAttribute("RightIconOver", value.Replace(Menu.ImagesBaseURL, ""));
				else
					ItemNode.SetAttribute("RightIconOver", value);
			}
		}
		
		public int RightIconWidth {
			get {
				if (ItemNode.Attributes["RightIconWidth"] != null)
					return int.Parse(ItemNode.Attributes["RightIconWidth"].Value);
				else
					return -1;
			}
			set { ItemNode.SetAttribute("RightIconWidth", value.ToString()); }
		}
	    
		/// <summary>
		/// Only the first child node is treated as the submenu, and it must be an XmlElement for
		/// the cast. A new MenuGroup wrapper is created on every call.
		/// </summary>
		public MenuGroup SubGroup {
			get {
				if (ItemNode.HasChildNodes)
					return new MenuGroup((XmlElement)ItemNode.ChildNodes[0], Menu);
				else
					return null;
			}
		}
		
		public string TextAlign {
			get {
				if (ItemNode.Attributes["TextAlign"] != null)
					return ItemNode.Attributes["TextAlign"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("TextAlign", value); }
		}

		public string URL {
			get {
				if (ItemNode.Attributes["URL"] != null)
					return ItemNode.Attributes["URL"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("URL", value); }
		}

		/// <summary>
		/// When false, generateClickCommand prefixes Menu.BaseURL to URL to form the target
		/// address.
		/// </summary>
		public bool URLAbsolute {
			get {
				if (ItemNode.Attributes["URLAbsolute"] != null)
					return bool.Parse(ItemNode.Attributes["URLAbsolute"].Value);
				else
					return false;
			}
			set { ItemNode.SetAttribute("URLAbsolute", value.ToString()); }
		}
		
		/// <summary>
		/// Falls back to Menu.DefaultTarget when the item has no target of its own.
		/// </summary>
		public string URLTarget {
			get {
				if (ItemNode.Attributes["URLTarget"] != null)
					return ItemNode.Attributes["URLTarget"].Value;
				else if (Menu.DefaultTarget != null)
					return Menu.DefaultTarget;
				else
					return null;
			}
			set { ItemNode.SetAttribute("URLTarget", value); }
		}
		
		public string Width {
			get {
				if (ItemNode.Attributes["Width"] != null)
					return ItemNode.Attributes["Width"].Value;
				else
					return null;
			}
			set { ItemNode.SetAttribute("Width", value.ToString()); }
		}
		
		//Methods
		public MenuGroup AddSubGroup() {
			// The new MenuGroup element is created in the item's own document and appended as its
			// last child. SubGroup and RemoveSubGroup look only at the first child, so they see
			// this element only if the item had no children before the call.
			XmlElement node = ItemNode.OwnerDocument.CreateElement("MenuGroup");
			ItemNode.AppendChild(node);
			return new MenuGroup(node, Menu);
		}
		
		/// <summary>
		/// Removes only the first child node, and does nothing when the item has no children.
		/// </summary>
		public void RemoveSubGroup() {
			if (ItemNode.HasChildNodes)
				ItemNode.RemoveChild(ItemNode.ChildNodes[0]);
		}

		// Constructors
		public MenuItem(XmlElement node, MenuGroup parentGroup, WebMenu menu) {
			// The fields are assigned first because the property getters used below read ItemNode
			// and Menu.
			ItemNode = node;
			_ParentGroup = parentGroup;
			Menu = menu;

			if (node.Attributes["ClientSideID"] != null)
				ClientSideID = node.Attributes["ClientSideID"].Value;
				
			// Each hover and pressed image or icon path, already prefixed with ImagesBaseURL, is
			// passed to Menu.AddToImageList. The normal-state Image and icons are not passed.
			if (ImageOver != null)
				Menu.AddToImageList(ImageOver);
			if (ImageDown != null)
				Menu.AddToImageList(ImageDown);
			if (LeftIconOver != null)
				Menu.AddToImageList(LeftIconOver);
			if (LeftIconDown != null)
				Menu.AddToImageList(LeftIconDown);
			if (RightIconOver != null)
				Menu.AddToImageList(RightIconOver);
			if (RightIconDown != null)
				Menu.AddToImageList(RightIconDown);
			
			// When the postback being handled came from this item's ID and the item validates, the
			// menu is told to run page validation.
			if (Menu.PostBackItemID != null && Menu.PostBackItemID == ID && CausesValidation)
				Menu.PerformPageValidate = true;
		}
		
		public MenuItem() {}
	}

	
	/////////////////////////////////////////////////////////////////////////
	// INTERNAL MENU ITEM OBJECTS
	/////////////////////////////////////////////////////////////////////////
	internal abstract class MenuItemRenderBase : MenuItem {
		/// <summary>
		/// Subclasses supply the three markup forms, and Render chooses which one to call.
		/// </summary>
		public abstract void RenderCssItem(HtmlTextWriter output);
		public abstract void RenderImageItem(HtmlTextWriter output);
		public abstract void RenderIconItem(HtmlTextWriter output);


		public MenuItemRenderBase(XmlElement node, MenuGroup parentGroup, WebMenu menu) : base(node, parentGroup, menu) {}
		
		/// <summary>
		/// Precedence: Image first, then any left or right icon, else CSS. A plain item in a
		/// vertical group still uses the icon layout when the group reserves icon space, so its
		/// text lines up with the items that have icons.
		/// </summary>
		public void Render(HtmlTextWriter output) {
			if (Image != null)
				RenderImageItem(output);
			else if (LeftIcon != null || RightIcon != null)
				RenderIconItem(output);
			else {
				if (ParentGroup.MaxLeftIconWidth > 0 || ParentGroup.MaxRightIconWidth > 0)
					if (ParentGroup.Orientation == "vertical") {
						RenderIconItem(output);
						return;
					}
				RenderCssItem(output);
			}
		}
		
		/// <summary>
		/// Builds the client script for a click. A disabled item yields an empty string.
		/// ClientSideOnClick replaces navigation entirely. Otherwise: URL only gives a redirect, ID
		/// only gives a postback, and both give a postback if the target is the current page or a
		/// redirect if not. Neither gives an empty string.
		/// </summary>
		protected string generateClickCommand() {
			string postback = "";
			string redirect = "";
			string targetURL = "";


			if (IsDisabled)
				return "";
			else if (ClientSideOnClick != null) {

				postback = "aspnm_hideAllGroups();" + ClientSideOnClick;
                return postback;
			}
			else {
				if (URL != null) {
					if (URLAbsolute)
						targetURL = URL;
					else
						targetURL = Menu.BaseURL + URL;
					// Example: URLTarget "main", BaseURL "/app/" and URL "a.aspx" give
					// "aspnm_hideAllGroups();top.main.document.location.href='/app/a.aspx';".
					// Without a target, only the current document navigates.
					if (URLTarget != null)
						redirect = "aspnm_hideAllGroups();top." + URLTarget + ".document.location.href='" + targetURL + "';";
					else
						redirect = "document.location.href='" + targetURL + "';";
				}

				if (URL != null && ID == null)
					postback = redirect;
				else if (URL == null && ID != null)
					postback = Menu.Page.GetPostBackClientHyperlink(Menu, ID);
				else if (URL != null && ID != null)
					if (isCurrentURL(targetURL))		// if current page
						postback = Menu.Page.GetPostBackClientHyperlink(Menu, ID);
					else
						postback = redirect;

				// GetPostBackClientHyperlink returns a "javascript:" URL, so its prefix is
				// stripped to leave a plain statement. With validation on, the postback runs only
				// when Page_ClientValidate is undefined or returns true. Redirect strings do not
				// start with the prefix, so they are never wrapped.
				if (postback.StartsWith("javascript:")) {
					postback = postback.Replace("javascript:","");
					if (CausesValidation)
						postback = "{aspnm_hideAllGroups(); if (typeof(Page_ClientValidate) != 'function' || Page_ClientValidate()) " + postback + "}";
				}
				
				return postback;
			}
		}
		
		private bool isCurrentURL(string RedirectURL) {
			bool result = false;
			
			if (RedirectURL.ToLower() == Menu.Page.Request.Url.AbsoluteUri.ToLower())
				result = true;
			if (Menu.Page.Request.Url.GetLeftPart(UriPartial.Authority).ToLower() + Menu.Page.Request.ApplicationPath.ToLower() + "/" + RedirectURL.ToLower() == Menu.Page.Request.Url.AbsoluteUri.ToLower())
				result = true;
				
			return result;
		}

		/// <summary>
		/// Always returns the script literal null, meaning no collapse transition.
		/// </summary>
		protected string getCollapseEffect() {
			string effect = "null";
			return effect;
		}

		/// <summary>
		/// Returns either a quoted script string naming a transition filter or the bare literal
		/// null. Example: EffectDuration 500 gives durationInSeconds "0.5". Nothing is produced
		/// unless Menu.supportEffects() is true.
		/// </summary>
		protected string getExpandEffect() {
			string effect = "null";
			string durationInSeconds = ((float)Menu.EffectDuration / 1000.0f).ToString();
			if (Menu.supportEffects()) {
				// Reads the ExpandEffect attribute of the first child, so the item must have a
				// subgroup element. That group's setting overrides the menu-wide effect, and an
				// unrecognised name leaves "null".
				if (((XmlElement)ItemNode.ChildNodes[0]).Attributes["ExpandEffect"] != null) {// item has expand effect
					switch (((XmlElement)ItemNode.ChildNodes[0]).Attributes["ExpandEffect"].Value.ToLower()) {
						case "none":
							effect = "null";
							break;
						case "dissolve":
							effect = "'revealTrans(transition=12, duration=" + durationInSeconds + ")'";
							break;
						case "fade":
							effect = "'progid:DXImageTransform.Microsoft.Fade(overlap=1.0, duration=" + durationInSeconds + ")'";
							break;
						case "inset":
							effect = "'progid:DXImageTransform.Microsoft.Inset(duration=" + durationInSeconds + ")'";
							break;
						case "pixelate":
							effect = "'progid:DXImageTransform.Microsoft.Pixelate(maxsquare=15, duration=" + durationInSeconds + ")'";
							break;
						case "random":
							effect = "'revealTrans(transition=24, duration=" + durationInSeconds + ")'";
							break;
						case "squareiris":
							effect = "'revealTrans(transition=1, duration=" + durationInSeconds + ")'";
							break;
						case "stretchleftright":
							effect = "'progid:DXImageTransform.Microsoft.Stretch(duration=" + durationInSeconds + ")'";
							break;
						case "stretchtopdown":
							effect = "'revealTrans(transition=16, duration=" + durationInSeconds + ")'";
							break;
					}
				}
				else {	// group does not have expand effect
					// Used only when the subgroup sets no effect. Enum values not listed here keep
					// "null".
					switch (Menu.ExpandEffect) {
						case WebMenuEffect.Dissolve:
							effect = "'revealTrans(transition=12, duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.Fade:
							effect = "'progid:DXImageTransform.Microsoft.Fade(overlap=1.0, duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.Inset:
							effect = "'progid:DXImageTransform.Microsoft.Inset(duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.Pixelate:
							effect = "'progid:DXImageTransform.Microsoft.Pixelate(maxsquare=15, duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.Random:
							effect = "'revealTrans(transition=24, duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.SquareIris:
							effect = "'revealTrans(transition=1, duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.StretchLeftRight:
							effect = "'progid:DXImageTransform.Microsoft.Stretch(duration=" + durationInSeconds + ")'";
							break;
						case WebMenuEffect.StretchTopDown:
							effect = "'revealTrans(transition=16, duration=" + durationInSeconds + ")'";
							break;
					}
				}
			}
			return effect;
		}

	}


	internal class MenuItemDefault : MenuItemRenderBase {
		public MenuItemDefault(XmlElement node, MenuGroup parentGroup, WebMenu menu) : base(node, parentGroup, menu) {}
		/// <summary>
		/// Writes one td cell holding the label. When URL is set, the label is wrapped in an anchor
		/// and a font element that carries CssClass again.
		/// </summary>
		public override void RenderCssItem(HtmlTextWriter output) {
			output.AddAttribute("class", CssClass);
			if (Width != null)
				output.AddAttribute("width", Width.ToString());
			if (Height != null)
				output.AddAttribute("height", Height.ToString());
			if (ClientSideID != null)
				output.AddAttribute("id", ClientSideID);
			// Attributes queued before this call go on the td; the href and target added next go
			// on the anchor.
			output.RenderBeginTag("td");
			if (URL != null) {
				output.AddAttribute("href", URL);
				if (URLTarget != null)
					output.AddAttribute("target", URLTarget);
				output.RenderBeginTag("a");
				output.AddAttribute("class", CssClass);
				output.RenderBeginTag("font");
			}

			output.Write(Label);
			
			if (URL != null) {
				output.RenderEndTag();	// </font>
				output.RenderEndTag();	// </a>
			}
			output.RenderEndTag();		// </td>
		}
		
		/// <summary>
		/// Builds the cell as one literal string instead of using the writer's attribute queue.
		/// Width and Height are applied to both the cell and the img.
		/// </summary>
		public override void RenderImageItem(HtmlTextWriter output) {
			string str = "<td";

			if (Width != null)
				str += " width=" + Width.ToString();
			if (Height != null)
				str += " height=" + Height.ToString();
			if (ClientSideID != null)
				str += " id=" + ClientSideID;
			str += ">";
			
			if (URL != null) {
				str += "<a href=\"" + URL + "\"";
				if (URLTarget != null)
					str += " target=" + URLTarget;
				str += ">";
			}
			
			str += "<img src=\"" + Image + "\" border=0";
			if (Width != null)
				str += " width=" + Width.ToString();
			if (Height != null)
				str += " height=" + Height.ToString();
			if (CssClass != null)
				str += " class=" + CssClass;
			str += ">";
			
			if (URL != null)
				str += "</a>";
			
			str += "</td>";
			
			output.Write(str);
		}
		
		/// <summary>
		/// Writes an outer td sized like the item, holding a full-size nested table with one row: a
		/// left icon cell, the content cell from RenderImageItem or RenderCssItem, and a right icon
		/// cell.
		/// </summary>
		public override void RenderIconItem(HtmlTextWriter output) {
			if (Width != null)
				output.AddAttribute("width", Width.ToString());
			if (Height != null)
				output.AddAttribute("height", Height.ToString());
				
			output.RenderBeginTag("td");

			if (CssClass != null)
				output.AddAttribute("class", CssClass);
			// The id goes on the nested table rather than the cell, and it is added even when
			// ClientSideID is null.
			output.AddAttribute("id", ClientSideID);
			output.AddAttribute("cellpadding", "0");
			output.AddAttribute("cellspacing", "0");
			output.AddAttribute("border", "0");
			output.AddAttribute("width", "100%");
			output.AddAttribute("height", "100%");
			output.RenderBeginTag("table");
			output.RenderBeginTag("tr");
			
			// An item without its own left icon still gets an empty cell of the group's widest
			// left icon width when that width is nonzero, so icon columns stay aligned across the
			// group.
			if (LeftIcon != null)
				output.Write("<td style=\"padding:0;\" width=" + ParentGroup.MaxLeftIconWidth + "><img src=\"" + LeftIcon + "\" border=0></td>");
			else if (ParentGroup.MaxLeftIconWidth != 0)
				output.Write("<td style=\"padding:0;\" width=" + ParentGroup.MaxLeftIconWidth + "></td>");
			
			if (Image != null)
				RenderImageItem(output);
			else
				RenderCssItem(output);
				
			// Right-side counterpart of the left icon cell: the right icon if present, otherwise
			// an empty cell as wide as the group's widest right icon when that width is nonzero.
			if (RightIcon != null)
				output.Write("<td align=right style=\"padding:0;\" width=" + ParentGroup.MaxRightIconWidth + "><img src=\"" + RightIcon + "\" border=0></td>");
			else if (ParentGroup.MaxRightIconWidth != 0)
				output.Write("<td align=right style=\"padding:0;\" width=" + ParentGroup.MaxRightIconWidth + "></td>");
				
			// The three closes match the tr, table and outer td opened above, in reverse order.
			output.RenderEndTag();	// </tr>
			output.RenderEndTag();	// </table>
			output.RenderEndTag();	// </td>
		}
	}
}
