using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Solrizo.UI.WebControls {
	/// <summary>
	/// Menu group for NN4.
	/// </summary>
	internal class MenuGroupNN4 : MenuGroupRenderBase  {
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuGroupNN4(XmlElement node, WebMenu menu) : base(node, menu) {
		}
  
		/// <summary>
		/// Writes the horizontal HTML for this group to the output HtmlTextWriter.
		/// </summary>
		public override void RenderHorizontal(System.Web.UI.HtmlTextWriter output) {
			// For this browser family, the group writes only a fixed placeholder text in place of
			// any menu markup, whether the layout is horizontal or vertical.
			output.Write("MenuGroupNN4");
		}

		/// <summary>
		/// Writes the vertical HTML for this group to the output HtmlTextWriter.
		/// </summary>
		public override void RenderVertical(System.Web.UI.HtmlTextWriter output) {
			output.Write("MenuGroupNN4");
		}

		/// <summary>
		/// Writes the start HTML for this group to the output HtmlTextWriter.
		/// </summary>
		public override void RenderStart(System.Web.UI.HtmlTextWriter output) {
			// Start, end and per-item rendering write nothing, so under this group the items
			// themselves never produce output.
			output.Write("");
		}

		/// <summary>
		/// Writes the end HTML for this group to the output HtmlTextWriter.
		/// </summary>
		public override void RenderEnd(System.Web.UI.HtmlTextWriter output) {
			output.Write("");
		}

		/// <summary>
		/// Writes the HTML for the given item to the output HtmlTextWriter.
		/// </summary>
		/// <param name="itemNode">The Node of the item to write.</param>
		public override void RenderItem(System.Web.UI.HtmlTextWriter output, XmlNode itemNode) {
			output.Write("");
		}
	}
}
