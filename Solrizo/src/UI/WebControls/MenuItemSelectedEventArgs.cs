/*
 * Carries the selected menu item and its ID to selection event handlers.
 */
namespace Solrizo.UI.WebControls
{
	using System;

	public class MenuItemSelectedEventArgs : System.EventArgs
	{
		public string ItemID;
		public MenuItem Item;
		public MenuItemSelectedEventArgs()
		{
		}
	}
}
