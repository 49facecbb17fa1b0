using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Solrizo.Common
{
	/// <summary>
	/// Summary description for DataGridTable.
	/// </summary>
	[
		ToolboxData("<{0}:DataGridTable runat=server></{0}:DataGridTable>"),
		DefaultProperty("Text")
	]
	public class DataGridTable : Solrizo.UI.WebControls.DataGridTable
	{
		/// <summary>
		/// Every override in this class only passes through to the base grid, so the control
		/// behaves like the base until code is added around these calls.
		/// </summary>
		protected override void OnItemDataBound(DataGridItemEventArgs e)
		{
			base.OnItemDataBound(e);
		}

		protected override void OnItemCommand(DataGridCommandEventArgs e)
		{
			base.OnItemCommand(e);
		}

		protected override bool OnBubbleEvent(object source, EventArgs e)
		{
			// The base result is returned so bubbling stops or continues exactly as the base grid
			// decides.
			return base.OnBubbleEvent (source, e);
		}

		protected override void OnInit(EventArgs e)
		{
			// Call OnInit at the _start_ of this init before our changes take effect
			// REQUIRED
			base.OnInit(e);

		}

		protected override void OnPreRender(EventArgs e)
		{
			// Call OnPreRender at the _end_ of this prerender after our changes have been applied
			// REQUIRED
			base.OnPreRender(e);
		}

		/// <summary>
		/// Fires every time PostBack happens
		/// </summary>
		/// <param name="eventArgument"></param>
		public void RaisePostBackEvent(string eventArgument)
		{
			base.RaisePostBackEvent(eventArgument);
		}

		protected override void Render(HtmlTextWriter output)
		{
			// Call Render at the _end_ of this render after our changes have been applied
			// REQUIRED
			base.Render(output);
		}
	}
}
