/*
 * Wraps one group element of the menu's XML data as a set of typed properties, each getter reading
 * an attribute of that element and, when it is absent, falling back to a menu-wide default or a
 * fixed value. The constructor records the element and owning menu, then scans the group's
 * children once to find the widest left and right icons. Setters write straight back into the same
 * XML element, so every wrapper built over that element sees the change.
 */
using System;
using System.Web.UI;
using System.Xml;

namespace Solrizo.UI.WebControls
{
	public class MenuGroup
	{
        /// <summary>
        /// Menu自身引用
        /// </summary>
		protected WebMenu Menu;
        /// <summary>
        /// Group的节点
        /// </summary>
		protected XmlElement GroupNode;

        /// <summary>
        /// 最大左图标宽度
        /// </summary>
        internal int MaxLeftIconWidth = 0;

        /// <summary>
        /// 最大右图标宽度
        /// </summary>
        internal int MaxRightIconWidth = 0;

        /// <summary>
        /// 唯一ID
        /// </summary>
		internal string ClientSideID;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node">组节点</param>
        /// <param name="menu">菜单引用</param>
		public MenuGroup(XmlElement node, WebMenu menu)
		{
			// All later property reads and writes go through this element, so the menu's XML
			// document is the state shared with other wrappers.
			GroupNode=node;
			Menu=menu;
			
			// Without the attribute, ClientSideID stays null.
			if (node.Attributes["ClientSideID"]!=null)
				ClientSideID=node.Attributes["ClientSideID"].Value;

			int maxLeftIconWidth=0;
			int maxRightIconWidth=0;
			// Takes the largest width seen over all children; e.g. children with LeftIconWidth 16
			// and 24 give 24. The running maximum starts at 0, so with no widths, or only negative
			// ones, the result is 0.
			for(int i=0; i<node.ChildNodes.Count; i++)
			{
				// Expects every child node to be an element, since Attributes is null for other
				// node kinds; a non-numeric width makes int.Parse throw.
				if (node.ChildNodes[i].Attributes["LeftIconWidth"]!=null &&  
					int.Parse(node.ChildNodes[i].Attributes["LeftIconWidth"].Value)>maxLeftIconWidth)
					maxLeftIconWidth=int.Parse(node.ChildNodes[i].Attributes["LeftIconWidth"].Value);
						
				if (node.ChildNodes[i].Attributes["RightIconWidth"]!=null &&  
					int.Parse(node.ChildNodes[i].Attributes["RightIconWidth"].Value)>maxRightIconWidth)
					maxRightIconWidth=int.Parse(node.ChildNodes[i].Attributes["RightIconWidth"].Value);
			}
			MaxLeftIconWidth=maxLeftIconWidth;		
			MaxRightIconWidth=maxRightIconWidth;
			
		}

        /// <summary>
        /// 组的样式类
        /// </summary>
        public string CssClass
		{
			get
			{
				// The group's own CssClass wins; otherwise the menu's DefaultGroupCssClass is
				// used, and null results when neither is set.
				if (GroupNode.Attributes["CssClass"] != null)
					return GroupNode.Attributes["CssClass"].Value;
				else if (Menu.DefaultGroupCssClass!=null)
					return Menu.DefaultGroupCssClass;
				else
					return null;
			}
			set
			{
				// Writes into the shared XML element, so later readers of this group, such as the
				// Items wrapper, see the new class.
				GroupNode.SetAttribute("CssClass", value);
			}
		}

        /// <summary>
        /// 展开的方向（left，right）
        /// </summary>
		public string ExpandDirection
		{
			get
			{
				// Returned lowercased, so "Left" and "left" compare the same; null when the
				// attribute is missing.
				if (GroupNode.Attributes["ExpandDirection"]!=null)
					return GroupNode.Attributes["ExpandDirection"].Value.ToLower();
				else
					return null;
			}
			set
			{
				GroupNode.SetAttribute("ExpandDirection", value);
			}
		}

        /// <summary>
        /// 展开特效
        /// </summary>
		public string ExpandEffect
		{
			get
			{
				// A missing attribute reads as "none".
				if (GroupNode.Attributes["ExpandEffect"]!=null)
					return GroupNode.Attributes["ExpandEffect"].Value.ToLower();
				else
					return "none";
			}
			set
			{
				GroupNode.SetAttribute("ExpandEffect", value);
			}
		}

        /// <summary>
        /// 展开X的偏移量(left)(只适用于右级组)
        /// </summary>
		public int ExpandOffsetX
		{
			get
			{
				// int.Parse throws if the stored offset is not an integer.
				if (GroupNode.Attributes["ExpandOffsetX"]!=null)
					return int.Parse(GroupNode.Attributes["ExpandOffsetX"].Value);
				else
					return 0;
			}
			set
			{
				GroupNode.SetAttribute("ExpandOffsetX", value.ToString());
			}
		}

        /// <summary>
        /// 展开Y的偏移量(top)(只适用于右级组)
        /// </summary>
		public int ExpandOffsetY
		{
			get
			{
				if (GroupNode.Attributes["ExpandOffsetY"]!=null)
					return int.Parse(GroupNode.Attributes["ExpandOffsetY"].Value);
				else
					return 0;
			}
			set
			{
				GroupNode.SetAttribute("ExpandOffsetY", value.ToString());
			}
		}

        /// <summary>
        /// 组高度
        /// </summary>
		public string Height
		{
			get
			{
				if (GroupNode.Attributes["Height"]!=null)
					return GroupNode.Attributes["Height"].Value;
				else
				{
					// Only the top group inherits the menu's own height; nested groups without an
					// attribute return null.
					if (IsTopGroup()) 
						if (!Menu.Height.IsEmpty)
							return Menu.Height.ToString();
					return null;
				}
			}
			set
			{
				GroupNode.SetAttribute("Height", value.ToString());
			}
		}

        /// <summary>
        /// 组ID
        /// </summary>
		public string ID
		{
			get
			{
				if (GroupNode.Attributes["ID"]!=null)
					return GroupNode.Attributes["ID"].Value;
				else
					return null;
			}
			set
			{
				GroupNode.SetAttribute("ID", value);
			}
		}

        /// <summary>
        /// Item之间的间距
        /// </summary>
		public int ItemSpacing
		{
			get
			{
				// Falls back to the menu's DefaultItemSpacing when the group sets none.
				if (GroupNode.Attributes["ItemSpacing"]!=null)
					return int.Parse(GroupNode.Attributes["ItemSpacing"].Value);
				else
					return Menu.DefaultItemSpacing;
			}
			set
			{
				GroupNode.SetAttribute("ItemSpacing", value.ToString());
			}
		}

        /// <summary>
        /// 组是水平(horizontal)还是垂直(vertical)的排列
        /// </summary>
		public string Orientation
		{
			get
			{
				// Groups without the attribute are laid out vertically.
				if (GroupNode.Attributes["Orientation"]!=null)
					return GroupNode.Attributes["Orientation"].Value.ToLower();
				else
					return "vertical";
			}
			set
			{
				GroupNode.SetAttribute("Orientation", value);
			}
		}

        /// <summary>
        /// 组的宽度
        /// </summary>
		public string Width
		{
			get
			{
				if (GroupNode.Attributes["Width"]!=null)
					return GroupNode.Attributes["Width"].Value;
				else
				{
					if (IsTopGroup()) 
						if (!Menu.Width.IsEmpty)
							return Menu.Width.ToString();
					return null;
				}
			}
			set
			{
				GroupNode.SetAttribute("Width", value.ToString());
			}
		}

        /// <summary>
        /// 项目集合
        /// </summary>
        public MenuItems Items
		{
			get
			{
				// Each read builds a new MenuItems over the same element, so it holds no state of
				// its own.
				return new MenuItems(GroupNode, Menu);
			}
		}		
        
        /// <summary>
        /// 是否是最上级的组
        /// </summary>
        protected bool IsTopGroup()
		{
			// A group is top-level exactly when its parent element is named MenuData.
			if (GroupNode.ParentNode.Name=="MenuData")
				return true;
			else
				return false;
		}
		
		
	}
}
