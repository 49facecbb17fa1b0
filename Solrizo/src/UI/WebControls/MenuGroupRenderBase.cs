using System.Web.UI;
using System.Xml;

namespace Solrizo.UI.WebControls
{
	/// <summary>
	/// Base for group renderers. Subclasses supply the layout for each orientation, and Render
	/// chooses between them.
	/// </summary>
	internal abstract class MenuGroupRenderBase: MenuGroup
	{
        /// <summary>
        /// 渲染
        /// </summary>
        /// <param name="output">输出目标</param>
		public void Render(HtmlTextWriter output)
		{
			// Orientation is already lowercased, so any unrecognised value renders vertically.
			switch (Orientation)
			{												  
				case "horizontal":
					RenderHorizontal(output);
					break;
				case "vertical":
					RenderVertical(output);
					break;
				default:
					RenderVertical(output);
					break;
			}		
		}
		
        /// <summary>
        /// 水平方向的渲染
        /// </summary>
        /// <param name="output">输出目标</param>
		public abstract void RenderHorizontal(HtmlTextWriter output);

        /// <summary>
        /// 竖直方向的渲染
        /// </summary>
        /// <param name="output">输出目标</param>
		public abstract void RenderVertical(HtmlTextWriter output);
		
        /// <summary>
        /// 渲染组开头
        /// </summary>
        /// <param name="output">输出目标</param>
		public abstract void RenderStart(HtmlTextWriter output);

        /// <summary>
        /// 渲染组结尾
        /// </summary>
        /// <param name="output">输出目标</param>
		public abstract void RenderEnd(HtmlTextWriter output);

        /// <summary>
        /// 渲染项目
        /// </summary>
        /// <param name="output">输出目标</param>
        /// <param name="itemNode">项目节点</param>
		public abstract void RenderItem(HtmlTextWriter output, XmlNode itemNode);		
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node">组节点</param>
        /// <param name="menu">菜单引用</param>
		public MenuGroupRenderBase(XmlElement node,WebMenu menu) : base (node,menu)
		{
		}
		
        /// <summary>
        /// 是否使用默认的Item皮肤
        /// </summary>
		protected bool useDefaultStyle() 
		{
			// Default styling applies only when the menu and the group set no CSS class and no
			// MenuItem child has a CssClass or Image.
			bool r=true;
			
			if (Menu.DefaultGroupCssClass!=null || Menu.DefaultItemCssClass!=null || CssClass!=null)
				r=false;
			
			for(int i=0; i<GroupNode.ChildNodes.Count; i++)
			{
				// Only element children named MenuItem are checked.
				if (GroupNode.ChildNodes[i].NodeType==XmlNodeType.Element && GroupNode.ChildNodes[i].Name=="MenuItem")
					if (GroupNode.ChildNodes[i].Attributes["CssClass"]!=null || GroupNode.ChildNodes[i].Attributes["Image"]!=null)
						r=false;
			}
			// This sets the menu-wide flag but never clears it, so one group using the default
			// style leaves it set for the menu.
			if (r) Menu.useDefaultStyle=true;
			
			return r;
		}
	}
}
