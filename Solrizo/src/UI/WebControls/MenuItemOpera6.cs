using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Solrizo.UI.WebControls {
	/// <summary>
	/// Menu item for Opera 6.
	/// </summary>
	internal class MenuItemOpera6 : MenuItemRenderBase {
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuItemOpera6(XmlElement node, MenuGroup parentGroup, WebMenu menu) : base(node, parentGroup, menu) {
		}
		/// <summary>
		/// Writes the Css HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderCssItem(System.Web.UI.HtmlTextWriter output) {
			// Each item kind writes only a fixed marker string naming the class and kind, with no
			// menu markup or script.
			output.Write("MenuItemOpera6 - CSS");
		}

		/// <summary>
		/// Writes the Image HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderImageItem(System.Web.UI.HtmlTextWriter output) {
			output.Write("MenuItemOpera6 - Image");
		}

		/// <summary>
		/// Writes the Icon HTML for this item to the output HtmlTextWriter.
		/// </summary>
		public override void RenderIconItem(System.Web.UI.HtmlTextWriter output) {
			output.Write("MenuItemOpera6 - Icon");
		}
	}
}
