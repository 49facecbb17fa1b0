/*
 * Demonstrates the WebMenu controls. On the first request (not a postback) it builds a horizontal
 * top menu with nested submenus and a context menu, all through AddItem. Both menus share one
 * handler, which writes the selection into lblSelected.
 */
using System;
using Solrizo.UI.WebControls;
using Solrizo.Utils;

namespace Solrizo.Example
{
	/// <summary>
	/// Solrizo 控件示例：菜单（分组、子分组、回发的菜单项、拖动、浮动、右键菜单）、可拖动的面板、
	/// 对话框、表单和验证码图片
	/// </summary>
	public class index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblSelected;
		protected Solrizo.UI.WebControls.WebMenu Menu1;
		protected Solrizo.UI.WebControls.WebMenu Menu2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request.QueryString["img"] != null)
			{
				// Serves a validation-code image for a request with an img query value and ends
				// the response, so no page markup follows the image.
				ValidaterCode.CreateImage(Response, ValidaterCode.CreateRandomCode());
				Response.End();
			}
			if (!IsPostBack)
			{
				MenuGroup top = Menu1.TopGroup;
				top.Orientation = "horizontal";
				AddItem(top, "::", null).ItemType = "grip";
				MenuGroup house = AddItem(top, "房源", null).AddSubGroup();
				house.ExpandDirection = "belowleft";
				MenuGroup sell = AddItem(house, "出售", null).AddSubGroup();
				AddItem(sell, "住宅", "sellhome");
				AddItem(sell, "商铺", "sellshop");
				AddItem(house, "出租", "hire");
				MenuGroup help = AddItem(top, "帮助", null).AddSubGroup();
				help.ExpandDirection = "belowright";
				AddItem(help, "关于", "about");

				MenuGroup context = Menu2.TopGroup;
				AddItem(context, "刷新", "refresh");
				MenuGroup move = AddItem(context, "移到", null).AddSubGroup();
				AddItem(move, "左边", "left");
				AddItem(move, "右边", "right");
			}
		}

		/// <summary>
		/// Callers pass null for items that only open a submenu or serve as the grip; their ID
		/// stays unset, while leaf items get the id that the handler shows.
		/// </summary>
		private MenuItem AddItem(MenuGroup group, string label, string id)
		{
			MenuItem item = group.Items.Add();
			item.Label = label;
			if (id != null)
				item.ID = id;
			return item;
		}

		private void Menu_MenuItemSelected(object sender, MenuItemSelectedEventArgs e)
		{
			// Shows the ID of the menu that raised the event, the item's label and e.ItemID,
			// joined by a full-width colon and brackets.
			lblSelected.Text = ((WebMenu)sender).ID + "：" + e.Item.Label + "（" + e.ItemID + "）";
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
			this.Menu1.MenuItemSelected += new WebMenu.MenuItemSelectedEvent(this.Menu_MenuItemSelected);
			this.Menu2.MenuItemSelected += new WebMenu.MenuItemSelectedEvent(this.Menu_MenuItemSelected);
		}
		#endregion
	}
}
