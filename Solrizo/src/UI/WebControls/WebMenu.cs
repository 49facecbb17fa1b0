/*
 * Renders a multi-level web menu from an XML document whose root MenuData element holds one top
 * MenuGroup, where each item's first child, if any, is its submenu group. The XML comes from a
 * file (MenuData), a string (LoadMenuData) or an empty skeleton (TopGroup). Each of these routes
 * sets MenuDataDoc and StartGroupNode, and the document is carried through view state so postbacks
 * rebuild the same tree. At render time, IE4+ and Netscape 5+ get client IDs stamped on every
 * group and item, every group rendered, and shared scripts emitted once per page. Other browsers,
 * or a disabled control, get only the top group. On postback the item ID argument is matched back
 * to its XML element and parent group, and MenuItemSelected is raised.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using System.Web.UI;

namespace Solrizo.UI.WebControls
{
	[DefaultEvent("MenuItemSelected")]
	[ToolboxBitmap(typeof(WebMenu), "Solrizo.UI.WebControls.WebMenu.bmp")]
	[ToolboxData("<{0}:WebMenu runat=server></{0}:WebMenu>")]
	[DefaultProperty("MenuData")]
	public class WebMenu : System.Web.UI.WebControls.WebControl, System.Web.UI.IPostBackEventHandler
	{
		//Exposed attributes
		private bool _CausesValidation = false;
		/// <summary>
		/// Backing fields for the public properties below; no setter validates its value. String
		/// fields stay null until set either directly or from the MenuData root attributes, which
		/// fill only fields that are still null.
		/// </summary>
		private WebMenuAlignment _Alignment;
		private string _BaseURL;
		private string _ClientScriptLocation;
		private string _ContextControlID;
		private string _DefaultGroupCssClass;
		private string _DefaultItemCssClass;
		private string _DefaultItemCssClassDown;
		private string _DefaultItemCssClassOver;
		private int _DefaultItemSpacing;
		private string _DownLevelIncludeFile;
		private string _DefaultTarget;
		/// <summary>
		/// Matches the DefaultValue(250) on EffectDuration, so designers do not persist the
		/// default.
		/// </summary>
		private int _EffectDuration = 250;
		private int _ExpandDelay = 0;
		private WebMenuEffect _ExpandEffect;
		private WebMenuAlignment _FloatingAlignment;
		private int _FloatingOffsetX;
		private int _FloatingOffsetY;
		/// <summary>
		/// Matches DefaultValue(true) on HideSelectElements; when false, the IE4 and NN6 core
		/// variable scripts are rewritten to turn the hiding off.
		/// </summary>
		private bool _HideSelectElements = true;
		private string _ImagesBaseURL;
		private bool _IsContextMenu;
		private bool _IsMovable;
		private string _MenuData;
		private WebMenuStyle _MenuStyle;
		private int _OffsetX;
		private int _OffsetY;

		/// <summary>
		/// Shadow settings only reach the client in the IE4 script path, and only when
		/// supportShadows accepts the browser. They are written by replacing literal variable
		/// assignments in the embedded core variables script.
		/// </summary>
		protected bool _ShadowEnabled;
		protected Color _ShadowColor = Color.DimGray;
		protected int _ShadowOffset = 4;

		/// <summary>
		/// Counters that number the client-side IDs in AddClientSideIDs, as in ClientID +
		/// "_group_1". They are never reset, so each call continues the numbering of the last.
		/// </summary>
		private int groupCount = 0;
		private int itemCount = 0;
		internal int IconCount = 0;
		/// <summary>
		/// Rollover image URLs added through AddToImageList, without duplicates;
		/// RenderRolloverImages emits them as hidden images so the browser loads them before any
		/// hover.
		/// </summary>
		protected ArrayList ImageList = new ArrayList(); //collection of image rollovers to keep

		/// <summary>
		/// Element of the top MenuGroup, set by InitMenuDataProperties or TopGroup. Rendering, ID
		/// stamping and item lookup all start their walk here.
		/// </summary>
		public		XmlElement StartGroupNode;
		/// <summary>
		/// When true, RenderContents calls Page.Validate after the menu has been written.
		/// </summary>
		internal	bool	PerformPageValidate			= false;
		/// <summary>
		/// When true, the rich render path also writes the default style sheet; the down-level path
		/// always writes it.
		/// </summary>
		internal	bool	useDefaultStyle				= false;
		 
		//Events
		private event System.EventHandler menuStructureCreated;
		/// <summary>
		/// Explicit accessors forward to the private field so the class can test it for null and
		/// invoke it after a new menu document is parsed.
		/// </summary>
		public event System.EventHandler MenuStructureCreated
		{
			add
			{
				menuStructureCreated += value;
			}
			remove
			{
				menuStructureCreated -= value;
			}
		}

		/// <summary>
		/// Created in the constructor with this control as owner.
		/// </summary>
		public MenuGroups	Groups;
		public delegate	void	MenuItemSelectedEvent(object sender, MenuItemSelectedEventArgs e); 

		/// <summary>
		/// Passing "span" makes the control's outer element a span; Render may add absolute
		/// positioning and hidden visibility to it.
		/// </summary>
		public WebMenu() : base("span") 
		{
			Groups = new MenuGroups(this);
		}

		public override void Dispose (){
			base.Dispose();
		}

		/// <summary>
		/// The argument is the selected item's ID attribute value. It is stored in PostBackItemID
		/// before the event is raised, so handlers can read it. The lookup walks the tree restored
		/// by LoadViewState, so view state must have carried the document. If no item has that ID,
		/// MenuItem is built with a null element and a null parent group.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			MenuItemSelectedEventArgs args = new MenuItemSelectedEventArgs();
			args.ItemID = eventArgument;
			args.Item = GetMenuItem(eventArgument);
			PostBackItemID = eventArgument;
			OnMenuItemSelected(args);
		}

		//Properties
		/// <summary>
		/// Use this property to align the menu to a specific corner of the page.
		/// </summary>
		[ 
			Category("Advanced Positioning"), 
			Description("Use this property to align the menu to a specific corner of the page.")
		]
		public WebMenuAlignment Alignment
		{
			get
			{
				return _Alignment;
			}
			set
			{
				_Alignment = value;
			}
		}

        /// <summary>
        /// If specified, this value will be used as the prefix for all MenuItem URL attributes
        /// </summary>
        [
            Category("MenuData")
            , Description("If specified, this value will be used as the prefix for all MenuItem URL attributes")
        ]
		public string BaseURL
		{
			get
			{
				return _BaseURL;
			}
			set
			{
				_BaseURL = value;
			}
		}

		/// <summary>
		/// Whether the menu causes validation to fire. You can override this property using the CausesValidation attribute for individual menu items.
		/// </summary>
		[ 
			Category("Behavior"), 
			Description("Whether the menu causes validation to fire. You can override this property using the CausesValidation attribute for individual menu items.")
		]
		public bool CausesValidation
		{
			get
			{
				return _CausesValidation;
			}
			set
			{
				_CausesValidation = value;
			}
		}

		/// <summary>
		/// Directory where all ASP.NET Menu client scripts are stored. 
		/// </summary>
		[
			Category("Menu Structure"), 
			Description("Directory where all ASP.NET Menu client scripts are stored. ")
		]
		public string ClientScriptLocation
		{
			get
			{
				return _ClientScriptLocation;
			}
			set
			{
				_ClientScriptLocation = value;
			}
		}

		/// <summary>
		/// Client-side ID of the control for which this context menu will be used.
		/// </summary>
		[ 
			Category("Advanced Positioning"), 
			Description("Client-side ID of the control for which this context menu will be used."),
		]
		public string ContextControlID
		{
			get
			{
				return _ContextControlID;
			}
			set
			{
				_ContextControlID = value;
			}
		}

		/// <summary>
		/// Default CSS class to be used for all menu groups.
		/// </summary>
		[
			Category("MenuData"), 
			Description("Default CSS class to be used for all menu groups.")
        ]
		public string DefaultGroupCssClass
		{
			get
			{
				return _DefaultGroupCssClass;
			}
			set
			{
				_DefaultGroupCssClass = value;
			}
		}


		/// <summary>
		/// Default CSS class to be used for all menu items.
		/// </summary>
		[
			Category("MenuData"),
			Description("Default CSS class to be used for all menu items.")
        ]
		public string DefaultItemCssClass
		{
			get
			{
				return _DefaultItemCssClass;
			}
			set
			{
				_DefaultItemCssClass = value;
			}
		}


		/// <summary>
		/// Default CSS class to be used for all menu items on mouse down.
		/// </summary>
		[
			Category("MenuData"),
			Description("Default CSS class to be used for all menu items on mouse down.")
        ]
		public string DefaultItemCssClassDown
		{
			get
			{
				return _DefaultItemCssClassDown;
			}
			set
			{
				_DefaultItemCssClassDown = value;
			}
		}

		/// <summary>
		/// Default CSS class to be used for all menu items on mouse over.
		/// </summary>
		[
			Category("MenuData"),
			Description("Default CSS class to be used for all menu items on mouse over.")
        ]
		public string DefaultItemCssClassOver
		{
			get
			{
				return _DefaultItemCssClassOver;
			}
			set
			{
				_DefaultItemCssClassOver = value;
			}
		}

		/// <summary>
		/// Default item spacing to be used for all menu groups.
		/// </summary>
		[
			Category("MenuData"),
			Description("Default item spacing to be used for all menu groups.")
        ]
		public int DefaultItemSpacing
		{
			get
			{
				return _DefaultItemSpacing;
			}
			set
			{
				_DefaultItemSpacing = value;
			}
		}
 
		/// <summary>
		/// File containing the content to be sent to down-level browsers. If specified, it will override the default down-level rendering.
		/// </summary>
		[
			Category("Menu Structure"), 
			Description("File containing the content to be sent to down-level browsers. If specified, it will override the default down-level rendering.")
		]
		public string DownLevelIncludeFile
		{
			get
			{
				return _DownLevelIncludeFile;
			}
			set
			{
				_DownLevelIncludeFile = value;
			}
		}

		/// <summary>
		/// Default target frame.
		/// </summary>
		[
			Category("MenuData"),
			Description("Default target frame.")
        ]
		public string DefaultTarget
		{
			get
			{
				return _DefaultTarget;
			}
			set
			{
				_DefaultTarget = value;
			}
		}

		/// <summary>
		/// Effect duration in milliseconds.
		/// </summary>
		[
			Category("Expand/Collapse"),
			Description("Effect duration in milliseconds."),
			DefaultValue(250)
		]
		public int EffectDuration
		{
			get
			{
				return _EffectDuration;
			}
			set
			{
				_EffectDuration = value;
			}
		}

		/// <summary>
		/// Number of milliseconds before a subgroup is expanded. Recommended value for comfortable menu navigation is 250.
		/// </summary>
		[
			Category("Expand/Collapse"),
			Description("Number of milliseconds before a subgroup is expanded. Recommended value for comfortable menu navigation is 250.")
        ]
		public int ExpandDelay
		{
			get
			{
				return _ExpandDelay;
			}
			set
			{
				_ExpandDelay = value;
			}
		}
 
		/// <summary>
		/// Transition effect used for group expand.
		/// </summary>
		[
			Category("Expand/Collapse"),
			Description("Transition effect used for group expand.")
        ]
		public WebMenuEffect ExpandEffect
		{
			get
			{
				return _ExpandEffect;
			}
			set
			{
				_ExpandEffect = value;
			}
		}

		/// <summary>
		/// Any value other than NotSet hides the outer span and positions it absolutely in Render.
		/// In the IE4 and NN6 script paths it also loads the floating script, with these offsets
		/// and this alignment.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Use this property to create floating menus.")
        ]
		public WebMenuAlignment FloatingAlignment
		{
			get
			{
				return _FloatingAlignment;
			}
			set
			{
				_FloatingAlignment = value;
			}
		}
 
		/// <summary>
		/// Written as a number into the floating script in place of its X offset placeholder.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Horizontal offset from the window corner specified in the FloatingAlignment property.")
        ]
		public int FloatingOffsetX
		{
			get
			{
				return _FloatingOffsetX;
			}
			set
			{
				_FloatingOffsetX = value;
			}
		}
 
		/// <summary>
		/// Vertical offset from the window corner specified in the FloatingAlignment property.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Vertical offset from the window corner specified in the FloatingAlignment property.")
        ]
		public int FloatingOffsetY
		{
			get
			{
				return _FloatingOffsetY;
			}
			set
			{
				_FloatingOffsetY = value;
			}
		}

		/// <summary>
		/// Whether to hide HTML <select> elements on group expand.
		/// </summary>
		[
			Category("Expand/Collapse"),
			Description("Whether to hide HTML <select> elements on group expand."),
			DefaultValue(true),
			Browsable(true)
		]
		public bool HideSelectElements
		{
			get
			{
				return _HideSelectElements;
			}
			set
			{
				_HideSelectElements = value;
			}
		}

		/// <summary>
		/// If specified, this value will be used as the prefix for all MenuItem Image attributes.
		/// </summary>
		[
			Category("MenuData"),
			Description("If specified, this value will be used as the prefix for all MenuItem Image attributes.")
        ]
		public string ImagesBaseURL
		{
			get
			{
				return _ImagesBaseURL;
			}
			set
			{
				_ImagesBaseURL = value;
			}
		}
 
		/// <summary>
		/// Whether this is a context menu.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Whether this is a context menu.")
        ]
		public bool IsContextMenu
		{
			get
			{
				return _IsContextMenu;
			}
			set
			{
				_IsContextMenu = value;
			}
		}

		/// <summary>
		/// To make the menu movable, you must specify at least one 'Grip' item in the MenuData XML file, as well as use initial absolute positioning.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("To make the menu movable, you must specify at least one 'Grip' item in the MenuData XML file, as well as use initial absolute positioning.")
        ]
		public bool IsMovable
		{
			get
			{
				return _IsMovable;
			}
			set
			{
				_IsMovable = value;
			}
		}

		/// <summary>
		/// Path to the XML file containing the menu structure.
		/// </summary>
		[
			Category("Menu Structure"), 
			Description("Path to the XML file containing the menu structure."),
			Editor(typeof(System.Web.UI.Design.XmlUrlEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MenuData
		{
			get
			{
				return _MenuData;
			}
			set 
			{
				// The file is parsed at once only when a request Context exists. In the designer,
				// or before the control joins a request, only the path is kept. The path goes
				// through Server.MapPath, so it may be application-relative. Parse errors from
				// XmlDocument.Load reach the caller. Properties set before this assignment win
				// over the file's root attributes, because InitMenuDataProperties fills only null
				// ones.
				_MenuData = value;
				if (this.Context != null)
				{
					MenuDataDoc = new XmlDocument();
					MenuDataDoc.Load(this.Context.Server.MapPath(_MenuData));

					InitMenuDataProperties();
					
					if (menuStructureCreated != null) 
					{
						menuStructureCreated(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Drawing style.
		/// </summary>
		[
			Category("Menu Structure"),
			Description("Drawing style.")
        ]
		public WebMenuStyle MenuStyle
		{
			get
			{
				return _MenuStyle;
			}
			set
			{
				_MenuStyle = value;
			}
		}

		/// <summary>
		/// Horizontal offset from the window corner specified in the Alignment property.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Horizontal offset from the window corner specified in the Alignment property.")
        ]
		public int OffsetX
		{
			get
			{
				return _OffsetX;
			}
			set
			{
				_OffsetX = value;
			}
		}

		/// <summary>
		/// Vertical offset from the window corner specified in the Alignment property.
		/// </summary>
		[
			Category("Advanced Positioning"),
			Description("Vertical offset from the window corner specified in the Alignment property.")
        ]
		public int OffsetY
		{
			get
			{
				return _OffsetY;
			}
			set
			{
				_OffsetY = value;
			}
		}

		/// <summary>
		/// Shadow base color.
		/// </summary>
		[
			Category("Drop Shadow"),
			Description("Shadow base color.")
        ]
		public Color ShadowColor
		{
			get
			{
				return _ShadowColor;
			}
			set
			{
				_ShadowColor = value;
			}
		}
 
		/// <summary>
		/// Please use this feature carefully when combined with the ExpandEffect property. Only Fade, Pixelate and Dissolve effects are recommended.
		/// </summary>
		[
			Category("Drop Shadow"),
			Description("Please use this feature carefully when combined with the ExpandEffect property. Only Fade, Pixelate and Dissolve effects are recommended.")
        ]
		public bool ShadowEnabled
		{
			get
			{
				return _ShadowEnabled;
			}
			set
			{
				_ShadowEnabled = value;
			}
		}
	
		/// <summary>
		/// Shadow distance from the expanded menu group.
		/// </summary>
		[
			Category("Drop Shadow"),
			Description("Shadow distance from the expanded menu group."),
			DefaultValue(4)
		]
		public int ShadowOffset
		{
			get
			{
				return _ShadowOffset;
			}
			set
			{
				_ShadowOffset = value;
			}
		}
  
		public MenuGroup	TopGroup
		{
			get
			{
				// With no document loaded, this builds a skeleton with one empty MenuGroup and
				// points StartGroupNode at it, so a menu can be built in code. Each call returns a
				// new wrapper over the same element.
				if (MenuDataDoc == null)
				{
					MenuDataDoc = new XmlDocument();
					MenuDataDoc.InnerXml = "<MenuData><MenuGroup></MenuGroup></MenuData>";
					StartGroupNode = (XmlElement) MenuDataDoc.ChildNodes[0].ChildNodes[0];
				}
				return new MenuGroup(StartGroupNode, this);
			}
		}
  
		/// <summary>
		/// The single menu document shared by rendering, lookup and view state. AddClientSideIDs
		/// writes ClientSideID attributes into it while rendering.
		/// </summary>
		internal XmlDocument	MenuDataDoc;
		/// <summary>
		/// Stores the ID of the menu item that generated the postback.
		/// </summary>
		internal string	PostBackItemID;

		/// <summary>
		/// This method can be used to pass menu structure programmatically instead of reading from XML file.
		/// </summary>
		public void	LoadMenuData(string MenuDataXml)
		{
			// Replaces any earlier document; LoadXml throws on malformed XML before any state
			// changes, leaving the old document in place. Afterwards the root attributes and
			// StartGroupNode are taken from the new tree and MenuStructureCreated is raised, the
			// same sequence the MenuData setter runs.
			MenuDataDoc = new XmlDocument();
			MenuDataDoc.LoadXml(MenuDataXml);
			InitMenuDataProperties();

			if (menuStructureCreated != null) menuStructureCreated(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fires after a menu item is selected.
		/// </summary>
		[
			Category("Menu Events"),
			Description("Fires after a menu item is selected.")
        ]
		public event MenuItemSelectedEvent MenuItemSelected;

		/// <summary>
		/// Virtual so a subclass can act on a selection before or instead of the attached handlers.
		/// </summary>
		protected virtual void OnMenuItemSelected(MenuItemSelectedEventArgs e)
		{
			if (MenuItemSelected != null) MenuItemSelected(this, e);
		}

		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			// Slot 0 holds the base WebControl state and slot 1 the whole menu XML as a string, so
			// a postback rebuilds the tree without reading the file again. Slot 1 stays null when
			// no document exists.
			object[] state = new object[2];
			
			state[0] = baseState;

			if (MenuDataDoc != null)
			{
				state[1] = MenuDataDoc.InnerXml;
			}			

			return state;
		}
 
		protected override void LoadViewState(object savedState)
		{
			// The XML is restored through LoadMenuData, so MenuStructureCreated fires again on
			// every postback that carries menu state. Root attributes fill only properties that
			// are still null.
			if (savedState != null)
			{
				object[] myState = (object[]) savedState;
				if (myState[0] != null) base.LoadViewState(myState[0]);
				if (myState[1] != null) LoadMenuData((string) myState[1]);
			}
		}

		/// <summary>
		/// True if we're at design time.
		/// </summary>
		internal bool RunningInDesignMode()
		{
			// Site is null outside a designer host, so a running page always gets false.
			if (this.Site != null)
				return this.Site.DesignMode;
			else
				return false;
		}

		#region Rendering

		protected override void Render(HtmlTextWriter output)
		{
			// Floating, aligned and context menus start invisible; their client scripts position
			// them and set visibility later. This assignment replaces any style attribute already
			// present.
			if ((FloatingAlignment != WebMenuAlignment.NotSet) || (Alignment != WebMenuAlignment.NotSet) || (IsContextMenu)) {
				Attributes["style"] = "position:absolute;visibility:hidden;z-index:111;";
			}
			base.Render(output);
		}
 
		protected override void RenderContents(HtmlTextWriter output)
		{
			// Order of the checks: the designer gets a placeholder message. A down-level browser
			// with an include file gets that file verbatim. Missing menu data gets a hint.
			// Otherwise the menu itself is written.
			if (RunningInDesignMode()) {
				RenderMessage(output, "Solrizo 菜单控件1.0");
			} else if((IsDownLevelBrowser()) && (DownLevelIncludeFile != null)) {
				RenderDownLevelOutput(output);
			} else if ((MenuData == null) & (MenuDataDoc == null)) {
				RenderMessage(output, "Please specify the <b>MenuData</b> XML file property.");
			} else if (warn()) {
				RenderMessage(output, "Demo version. Purchase the full version <a href=http://www.menu-vendor.example/pricing.aspx target=_blank><font color=silver>here</font></a>.");
			} else {
				// A disabled menu or a down-level browser gets only the static top group and the
				// default styles, with no scripts and no submenus.
				if( (!Enabled) || (IsDownLevelBrowser()) ) {
					RenderDefaultStyleDefinitions(output);
					RenderMainGroup(output, StartGroupNode);
				} else {
				    // IDs must be stamped before groups and scripts are written: the renderers run
				    // afterwards, and the floating script reads the top group's ClientSideID.
				    AddClientSideIDs(StartGroupNode);
					RenderSubGroups(output, StartGroupNode);
					RenderRolloverImages(output);
					if (useDefaultStyle) RenderDefaultStyleDefinitions(output);
					RenderClientScript(output);
				}
				
				if (PerformPageValidate) this.Page.Validate();
			}
		}

		/// <summary>
		/// ClassicHorizontal, ClassicVertical and the default case force the orientation. FreeStyle
		/// keeps whatever orientation the renderer object holds.
		/// </summary>
		internal void RenderMainGroup(HtmlTextWriter output, XmlElement groupNode)
		{
			MenuGroupRenderBase	group = getMenuGroup(groupNode);
			switch (MenuStyle) {
				case WebMenuStyle.ClassicHorizontal:
					group.Orientation = "horizontal";
					break;
				case WebMenuStyle.ClassicVertical:
					group.Orientation = "vertical";
					break;
				case WebMenuStyle.FreeStyle:
					break;
				default:
					group.Orientation = "horizontal";
					break;
			}
			group.Render(output);
		}
  
		protected void RenderSubGroups(HtmlTextWriter output, XmlElement groupNode)
		{
			// After the top group, the control's own span is closed and a plain span is opened,
			// which the base Render's end tag later closes. Every submenu is therefore written
			// outside the control's element, in that sibling span.
			if (groupNode == StartGroupNode) {
				RenderMainGroup(output, groupNode);
				output.RenderEndTag();
				output.RenderBeginTag("span");
			} else {
				MenuGroupRenderBase group = getMenuGroup(groupNode);
				// Submenus are vertical unless the style is FreeStyle and the renderer already
				// holds an orientation.
				if ((group.Orientation == null) | (MenuStyle != WebMenuStyle.FreeStyle)) group.Orientation = "vertical";
				group.Render(output);
			}
			// Depth-first with the parent group written before its children; each item's first
			// child is taken as its submenu, the same walk AddClientSideIDs uses.
			for (int t=0; t < groupNode.ChildNodes.Count; t++) if (groupNode.ChildNodes[t].HasChildNodes) RenderSubGroups(output, (XmlElement) groupNode.ChildNodes[t].ChildNodes[0]);
		}

		protected void RenderRolloverImages(HtmlTextWriter output)
		{
			// A hidden, absolutely positioned table holds zero-size copies of every rollover
			// image, so the images are already cached when a hover swaps them in.
			output.Write("<table style=\"position:absolute;top:0px;left:0px;visibility:hidden;\"><tr><td>");
			for (int i=0; i<ImageList.Count; i++) output.Write("<img src=\"" + ImageList[i] + "\" width=0 height=0>");
			output.Write("</td></tr></table>");
		}
 
		private MenuGroupRenderBase getMenuGroup(XmlElement groupNode)
		{
			MenuGroupRenderBase group;
			// The browser tests match IsDownLevelBrowser: IE 4+ and Netscape 5+ get their own
			// renderers, and any other browser gets the default one.
			if ((Context.Request.Browser.Browser == "IE") & (Context.Request.Browser.MajorVersion >= 4)) {
				group = new MenuGroupIE4(groupNode, this);
			} else if ((Context.Request.Browser.Browser == "Netscape") & (Context.Request.Browser.MajorVersion >= 5)) {
				group = new MenuGroupNN6(groupNode, this);
			} else {
				group = new MenuGroupDefault(groupNode, this);
			}
			return group;
		}

		private void RenderMessage(HtmlTextWriter output, string Message) 
		{
			// The message is written without escaping, so callers may pass markup such as the bold
			// property name. The span fills its container when a Width is set, and takes full
			// height in the designer.
			output.Write("<span style=\"background-color:#3F3F3F;border:1px;border-style:solid;border-bottom-color:black;border-right-color:black;border-left-color:lightslategray;border-top-color:lightslategray;color:cornsilk;padding:2px;font-family:verdana;font-size:12px;");
			if (RunningInDesignMode()) output.Write("height:100%;");
			if (Width.IsEmpty) output.Write("\">");
			else output.Write("width:100%\">");
			output.Write("<b>ASP.NET Menu</b> :: " + Message + "</span>");
		}
 
		#endregion
		
		internal void InitMenuDataProperties()
		{
			// Fetch the <MenuData> node
			int t=0;
			
			// To make sure XML comments do not preceed the <MenuData> node
			while ( (! (MenuDataDoc.ChildNodes[t].NodeType == XmlNodeType.Element)) || 
				    (! (MenuDataDoc.ChildNodes[t].Name == "MenuData") ) ) t++;

			// Each root attribute fills its property only while that property is null, so values
			// set on the control take precedence.
			XmlNode node = MenuDataDoc.ChildNodes[t];
			if ((node.Attributes["BaseURL"] != null) && (BaseURL == null)) BaseURL = node.Attributes["BaseURL"].Value;
			if ((node.Attributes["ImagesBaseURL"] != null) && (ImagesBaseURL == null)) ImagesBaseURL = node.Attributes["ImagesBaseURL"].Value;
			if ((node.Attributes["DefaultGroupCssClass"] != null) && (DefaultGroupCssClass == null)) DefaultGroupCssClass = node.Attributes["DefaultGroupCssClass"].Value;
			// Unlike the other root attributes, DefaultItemSpacing always overwrites the property,
			// and int.Parse throws on a non-numeric value.
			if (node.Attributes["DefaultItemSpacing"] != null) DefaultItemSpacing = int.Parse(node.Attributes["DefaultItemSpacing"].Value);;
			if ((node.Attributes["DefaultItemCssClass"] != null) && (DefaultItemCssClass == null)) DefaultItemCssClass = node.Attributes["DefaultItemCssClass"].Value;
			if ((node.Attributes["DefaultItemCssClassOver"] != null) && (DefaultItemCssClassOver == null)) DefaultItemCssClassOver = node.Attributes["DefaultItemCssClassOver"].Value;
			if ((node.Attributes["DefaultItemCssClassDown"] != null) && (DefaultItemCssClassDown == null)) DefaultItemCssClassDown = node.Attributes["DefaultItemCssClassDown"].Value;
			if ((node.Attributes["DefaultTarget"] != null) && (DefaultTarget == null)) DefaultTarget = node.Attributes["DefaultTarget"].Value;
			// The first child of MenuData must be the top MenuGroup element; a comment there would
			// make this cast throw.
			StartGroupNode = (XmlElement) node.ChildNodes[0];
		}

		private void	AddClientSideIDs(XmlNode curGroup)
		{
			// Example: a top group with two items, where the second holds a submenu with one item,
			// gets group_1, item_1, item_2, group_2, item_3, each prefixed with the ClientID and
			// an underscore. Every child of a group must be an element, or the cast throws.
			groupCount++;
			SetClientSideID((XmlElement) curGroup, this.ClientID + "_group_" + groupCount.ToString());
			for (int t=0; t < curGroup.ChildNodes.Count; t++) {
				itemCount++;
				SetClientSideID((XmlElement) curGroup.ChildNodes[t], this.ClientID + "_item_" + itemCount.ToString());
				if (curGroup.ChildNodes[t].HasChildNodes) AddClientSideIDs(curGroup.ChildNodes[t].ChildNodes[0]);
			}
		}

		private	void SetClientSideID(XmlElement element, string newValue)
		{
			// SetAttribute overwrites an existing ClientSideID, so stamping the same tree twice
			// leaves only the latest numbers.
			element.SetAttribute("ClientSideID", newValue);
		}
  
		#region Client-side script

		/// <summary>
		/// Renders the client-side script for the requesting browser.
		/// </summary>
		/// <param name="output">System.Web.UI.HtmlTextWriter</param>
		protected void	RenderClientScript(HtmlTextWriter output)
		{
			// Browsers not matched by any case get no client script.
			switch (Context.Request.Browser.Browser)
			{
				case "IE":
					if (Context.Request.Browser.MajorVersion >= 4) RenderClientScriptIE4(output);
					break;
				case "Netscape":
					if (Context.Request.Browser.MajorVersion >= 5) RenderClientScriptNN6(output);
					else if (Context.Request.Browser.MajorVersion == 4) RenderClientScriptNN4(output);
					break;
				case "Opera":
					if (Context.Request.Browser.MajorVersion == 6) RenderClientScriptOpera6(output);
					break;
			}
		}

		protected void RenderClientScriptIE4(HtmlTextWriter output)
		{
			string coreScript;
			// The key is shared with the NN6 path; registering it lets later menus on the same
			// page skip the core script.
			if (! Page.IsClientScriptBlockRegistered("aspnm_core_script")) 
			{
				coreScript = "";
				coreScript += getCoreScript("IE4");
				coreScript += "<script language=javascript>";
				coreScript += getResourceContent("Solrizo.UI.JS.IE4corevars.js");
				// Replace works on exact literal text in the embedded variables script; if that
				// text differs, the setting silently stays at the script's default.
				if (! HideSelectElements) coreScript = coreScript.Replace("aspnm_hideSelectElems = true", "aspnm_hideSelectElems = false");
				if ((ShadowEnabled) & (supportShadows()))
				{
					coreScript = coreScript.Replace("var aspnm_shadowEnabled = false", "var aspnm_shadowEnabled = true");
					// ColorTranslator.ToHtml gives an HTML color name or a #RRGGBB value;
					// ShadowOffset is inserted as a plain integer.
					coreScript = coreScript.Replace("var aspnm_shadowColor = '#777777'", "var aspnm_shadowColor = '" + System.Drawing.ColorTranslator.ToHtml(ShadowColor) + "'");
					coreScript = coreScript.Replace("var aspnm_shadowOffest = 4", "var aspnm_shadowOffest = " + ShadowOffset.ToString());
				}
				coreScript += "</script>";
				output.Write(coreScript);
				Page.RegisterClientScriptBlock("aspnm_core_script", coreScript);
			}
			
			string moveScript;
			if ((IsMovable) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_move")))
			{
				moveScript = "<script language=javascript>";
				moveScript += getResourceContent("Solrizo.UI.JS.IE4move.js");
				// The move script is told whether the menu also floats, by substituting the
				// literal true or false for its placeholder.
				if (FloatingAlignment != WebMenuAlignment.NotSet) moveScript = moveScript.Replace("_is_floating_menu_", "true");
				else moveScript = moveScript.Replace("_is_floating_menu_", "false");
				moveScript += "</script>";
				output.Write(moveScript);
				Page.RegisterClientScriptBlock("aspnm_menu_move", moveScript);
			}
			string contextScript;
			if ((IsContextMenu) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_context")))
			{
				contextScript = "<script language=javascript>";
				contextScript += getResourceContent("Solrizo.UI.JS.IE4context.js");
				// Without ContextControlID, the placeholder is bound to this menu's own ClientID.
				// With it, the block below adds this menu and its target control to the client
				// arrays instead. That block has no registration key, so every such context menu
				// appends its own entry.
				if (ContextControlID == null) contextScript = contextScript.Replace("_context_menu_", this.ClientID);
				contextScript += "</script>";
				output.Write(contextScript);
				Page.RegisterClientScriptBlock("aspnm_menu_context", contextScript);
			}
			string contextMenuList;
			if ((IsContextMenu) && (ContextControlID != null))
			{
				contextMenuList = "<script language=javascript>";
				contextMenuList += "aspnm_contextMenus[aspnm_contextMenuCount] = '" + this.ClientID + "'; ";
				contextMenuList += "aspnm_contextControls[aspnm_contextMenuCount] = '" + ContextControlID + "'; ";
				contextMenuList += "aspnm_contextMenuCount++; ";
				contextMenuList += "</script>";
				output.Write(contextMenuList);
			}
			string floatingScript;
			// The floating script is emitted once per page. Its main group value comes from the
			// ClientSideID that AddClientSideIDs stamped earlier in this render.
			if ((FloatingAlignment != WebMenuAlignment.NotSet) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_float")))
			{
				string alignment = getAlignmentString(FloatingAlignment);
				floatingScript = "<script language=javascript>";
				floatingScript += getResourceContent("Solrizo.UI.JS.IE4float.js");
				floatingScript = floatingScript.Replace("_floating_offsetX", FloatingOffsetX.ToString());
				floatingScript = floatingScript.Replace("_floating_offsetY", FloatingOffsetY.ToString());
				floatingScript = floatingScript.Replace("_floating_alignment", "'" + alignment + "'");
				floatingScript = floatingScript.Replace("_floating_menu_", "'" + this.ClientID + "'");
				floatingScript = floatingScript.Replace("_main_group_", "'" + ((XmlNode) StartGroupNode.Attributes["ClientSideID"]).Value + "'");
				floatingScript += "</script>";
				output.Write(floatingScript);
				Page.RegisterClientScriptBlock("aspnm_menu_float", floatingScript);
			}
			else if (Alignment != WebMenuAlignment.NotSet)
			{
				string alignment;
				alignment = getAlignmentString(Alignment);
				
				string positionScript;
				// Positions the control at the named corner with the given offsets, then makes it
				// visible. The same code runs again in an onresize handler written in IE's JScript
				// event syntax, so the menu follows window resizes.
				positionScript = "aspnm_positionMenu(document.all['" + this.ClientID + "'], '" + alignment + "', " + OffsetX.ToString() + ", " + OffsetY.ToString() + ");document.all['" + this.ClientID + "'].style.visibility='visible';";
				
				string oldPositionScript;
				oldPositionScript = "<script language=javascript>";
				oldPositionScript += positionScript;
				oldPositionScript += "function window.onresize(){" + positionScript + "}";
				oldPositionScript += "</script>";
				output.Write(oldPositionScript);
			}
		}

		/// <summary>
		/// Renders the ECMAScript version 1.1 to support navigation in Netscape 6.
		/// </summary>
		protected void RenderClientScriptNN6(HtmlTextWriter output)
		{
			string coreScript;
			// Same sequence as the IE4 path, minus the shadow settings, and using the NN6
			// resources.
			if (! Page.IsClientScriptBlockRegistered("aspnm_core_script")) 
			{
				coreScript = "";
				coreScript += getCoreScript("NN6");
				coreScript += "<script language=javascript>";
				coreScript += getResourceContent("Solrizo.UI.JS.NN6corevars.js");
				if (! HideSelectElements) coreScript = coreScript.Replace("aspnm_hideSelectElems = true", "aspnm_hideSelectElems = false");
				coreScript += "</script>";
				output.Write(coreScript);
				Page.RegisterClientScriptBlock("aspnm_core_script", coreScript);
			}
			
			string moveScript;
			if ((IsMovable) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_move")))
			{
				moveScript = "<script language=javascript>";
				moveScript += getResourceContent("Solrizo.UI.JS.NN6move.js");
				if (FloatingAlignment != WebMenuAlignment.NotSet) moveScript = moveScript.Replace("_is_floating_menu_", "true");
				else moveScript = moveScript.Replace("_is_floating_menu_", "false");
				moveScript += "</script>";
				output.Write(moveScript);
				Page.RegisterClientScriptBlock("aspnm_menu_move", moveScript);
			}
			string contextScript;
			if ((IsContextMenu) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_context")))
			{
				contextScript = "<script language=javascript>";
				contextScript += getResourceContent("Solrizo.UI.JS.NN6context.js");
				if (ContextControlID == null) contextScript = contextScript.Replace("_context_menu_", this.ClientID);
				contextScript += "</script>";
				output.Write(contextScript);
				Page.RegisterClientScriptBlock("aspnm_menu_context", contextScript);
			}
			string contextMenuList;
			if ((IsContextMenu) && (ContextControlID != null))
			{
				contextMenuList = "<script language=javascript>";
				contextMenuList += "aspnm_contextMenus[aspnm_contextMenuCount] = '" + this.ClientID + "'; ";
				contextMenuList += "aspnm_contextControls[aspnm_contextMenuCount] = '" + ContextControlID + "'; ";
				contextMenuList += "aspnm_contextMenuCount++; ";
				contextMenuList += "</script>";
				output.Write(contextMenuList);
			}
			string floatingScript;
			if ((FloatingAlignment != WebMenuAlignment.NotSet) && (! Page.IsClientScriptBlockRegistered("aspnm_menu_float")))
			{
				string alignment = getAlignmentString(FloatingAlignment);
				floatingScript = "<script language=javascript>";
				floatingScript += getResourceContent("Solrizo.UI.JS.NN6float.js");
				floatingScript = floatingScript.Replace("_floating_offsetX", FloatingOffsetX.ToString());
				floatingScript = floatingScript.Replace("_floating_offsetY", FloatingOffsetY.ToString());
				floatingScript = floatingScript.Replace("_floating_alignment", "'" + alignment + "'");
				floatingScript = floatingScript.Replace("_floating_menu_", "'" + this.ClientID + "'");
				floatingScript = floatingScript.Replace("_main_group_", "'" + ((XmlNode) StartGroupNode.Attributes["ClientSideID"]).Value + "'");
				floatingScript += "</script>";
				output.Write(floatingScript);
				Page.RegisterClientScriptBlock("aspnm_menu_float", floatingScript);
			}
			// Unlike the IE4 path, this is not chained to the floating branch, uses
			// getElementById, and installs no resize handler.
			if (Alignment != WebMenuAlignment.NotSet)
			{
				string alignment;
				alignment = getAlignmentString(Alignment);
				
				string oldPositionScript;
				oldPositionScript = "<script language=javascript>";
				oldPositionScript += "aspnm_positionMenu(document.getElementById('" + this.ClientID + "'), '" + alignment + "', " + OffsetX.ToString() + ", " + OffsetY.ToString() + ");document.getElementById('" + this.ClientID + "').style.visibility='visible';";
				oldPositionScript += "</script>";
				output.Write(oldPositionScript);
			}
		}

		protected void RenderClientScriptNN4(HtmlTextWriter output)
		{
			
		}
 
		protected void RenderClientScriptOpera6(HtmlTextWriter output)
		{
			
		}
 
		/// <summary>
		/// Gets string content from a resource, used for reading JavaScript and CSS definitions.
		/// </summary>
		/// <param name="resourceID">Name of the resource</param>
		/// <returns>System.String</returns>
		private string getResourceContent(string resourceID)  
		{
			// Resource names are namespace-qualified manifest names in this assembly. A missing
			// name yields a null stream, and StreamReader then throws.
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream (resourceID);
			StreamReader reader = new StreamReader(stream);
			return reader.ReadToEnd();
		}

		private string	getCoreScript(string CoreScriptID)
		{
			string coreScript = "";
			switch (CoreScriptID)
			{
				case "IE4":
					// A server-side copy under ClientScriptLocation is referenced by URL instead
					// of inlined. The location is concatenated directly, so it needs a trailing
					// slash; if the file is absent, the embedded resource is inlined. An unknown
					// ID returns an empty string.
					if ((ClientScriptLocation != null) && (File.Exists(this.Context.Server.MapPath(ClientScriptLocation + "IE4core.js")))) coreScript = "<script language=\"javascript\" src=\"" + ClientScriptLocation + "IE4core.js\" type=\"text/javascript\"></script>";
					else
					{
						coreScript = "<script language=javascript>";
						coreScript += getResourceContent("Solrizo.UI.JS.IE4core.js");
						coreScript += "</script>";
					}
					break;
				case "NN6":
					if ((ClientScriptLocation != null) && (File.Exists(this.Context.Server.MapPath(ClientScriptLocation + "NN6core.js")))) coreScript = "<script language=javascript src=\"" + ClientScriptLocation + "NN6core.js\" type=\"text/javascript\"></script>";
					else
					{
						coreScript = "<script language=javascript>";
						coreScript += getResourceContent("Solrizo.UI.JS.NN6core.js");
						coreScript += "</script>";
					}
					break;
			}
			return coreScript;
		}
		#endregion
  
		#region Styles and Classes
		protected void RenderDefaultStyleDefinitions(HtmlTextWriter output)
		{
			// Wraps the embedded default style sheet in a style element.
			string styleDef = "<style>";
			styleDef += getResourceContent("ALSARO.WebControls.Navigation.defaultStyle.css");
			styleDef += "</style>";
			output.Write(styleDef);
		}
		#endregion

		#region Utility functions
		internal void AddToImageList(string ImageName)
		{
			// The linear Contains check keeps each URL once, in first-added order.
			if (! ImageList.Contains(ImageName)) ImageList.Add(ImageName);
		}

		internal bool supportEffects()
		{
			// The checks run in order: a User-Agent containing "NT 4" past its first character, or
			// a Mac platform, rejects the browser first. Then IE 6+ passes, and so does IE 5 with
			// a minor version of 5 or more. For example, IE 5.0 gives false and IE 5.5 gives true.
			if (Context.Request.Headers["User-Agent"].IndexOf("NT 4") > 0) return false;
			else if (Context.Request.Browser.Platform.StartsWith("Mac")) return false;
			else if ((Context.Request.Browser.Browser == "IE") && (Context.Request.Browser.MajorVersion >= 6)) return true;
			else if ((Context.Request.Browser.Browser == "IE") && (Context.Request.Browser.MajorVersion == 5) && (Context.Request.Browser.MinorVersion >= 5)) return true;
			else return false;
		}
 
		internal bool supportShadows()
		{
			// Only IE 5 or later gets shadows; the IE4 script path combines this with
			// ShadowEnabled.
			if ((Context.Request.Browser.Browser == "IE") && (Context.Request.Browser.MajorVersion >= 5)) return true;
			else return false;
		}

		internal bool IsDownLevelBrowser()
		{
			// The complement of getMenuGroup's rich renderers: only IE 4+ and Netscape 5+ are
			// treated as capable.
			if ((Context.Request.Browser.Browser == "IE") & (Context.Request.Browser.MajorVersion >= 4)) return false;
			else if ((Context.Request.Browser.Browser == "Netscape") & (Context.Request.Browser.MajorVersion >= 5)) return false;
			else return true;
		}
 
		protected void RenderDownLevelOutput(HtmlTextWriter output)
		{
			// The file, resolved with Server.MapPath, is copied into the response without change,
			// as the whole content of the control.
			FileStream fs = new FileStream(this.Context.Server.MapPath(DownLevelIncludeFile), FileMode.Open, FileAccess.Read);
			StreamReader rd = new StreamReader(fs);
			output.Write(rd.ReadToEnd());
			fs.Close();
		}
 
		private string getAlignmentString(WebMenuAlignment Alignment)
		{
			// NotSet, or any value not listed, maps to an empty string.
			string result = "";
			switch (Alignment)
			{
				case WebMenuAlignment.TopLeft:
					result = "topleft";
					break;
				case WebMenuAlignment.TopRight:
					result = "topright";
					break;
				case WebMenuAlignment.TopMiddle:
					result = "topmiddle";
					break;
				case WebMenuAlignment.BottomLeft:
					result = "bottomleft";
					break;
				case WebMenuAlignment.BottomMiddle:
					result = "bottommiddle";
					break;
				case WebMenuAlignment.BottomRight:
					result = "bottomright";
					break;
			}
			return result;
		}

		/// <summary>
		/// Finds the item with specified ID.
		/// </summary>
		private MenuItem GetMenuItem(string ItemID)
		{
			// Both searches use the same order, so the element and the parent group come from the
			// same place in the tree.
			MenuGroup ParentGroup = FindParentMenuGroup(StartGroupNode, ItemID);
			return new MenuItem(FindMenuItemElement(StartGroupNode, ItemID), ParentGroup, this);
		}

		private	MenuGroup	FindParentMenuGroup(XmlNode curGroupNode, string ItemID)
		{
			MenuGroup group = null;
			// Direct children are checked first: a match here beats any deeper one, and among
			// duplicate IDs in one group the last is taken. Submenus are searched only while
			// nothing has been found, in document order.
			for (int t=0; t < curGroupNode.ChildNodes.Count; t++) if ((curGroupNode.ChildNodes[t].Attributes["ID"] != null) && (curGroupNode.ChildNodes[t].Attributes["ID"].Value == ItemID)) group = new MenuGroup((XmlElement) curGroupNode, this);
			for (int t=0; t < curGroupNode.ChildNodes.Count; t++) if (curGroupNode.ChildNodes[t].HasChildNodes && group == null) group = FindParentMenuGroup(curGroupNode.ChildNodes[t].ChildNodes[0], ItemID);
			return group;
		}

		private XmlElement	FindMenuItemElement(XmlNode curGroupNode, string ItemID)
		{
			XmlElement result = null;
			// Same search order as FindParentMenuGroup; the result is null when no element carries
			// the ID.
			for (int t=0; t < curGroupNode.ChildNodes.Count; t++) if ((curGroupNode.ChildNodes[t].Attributes["ID"] != null) && (curGroupNode.ChildNodes[t].Attributes["ID"].Value == ItemID)) result = (XmlElement) curGroupNode.ChildNodes[t];
			for (int t=0; t < curGroupNode.ChildNodes.Count; t++) if (curGroupNode.ChildNodes[t].HasChildNodes && result == null) result = FindMenuItemElement(curGroupNode.ChildNodes[t].ChildNodes[0], ItemID);
			return result;
		}
 
		private bool warn() 
		{
			return false;
		}
		#endregion
	}
}
