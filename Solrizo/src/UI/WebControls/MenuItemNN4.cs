using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Solrizo.UI.WebControls {
	/// <summary>
	/// Menu item for NN4.
	/// </summary>
	internal class MenuItemNN4 : MenuItemRenderBase {
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuItemNN4(XmlElement node, MenuGroupRenderBase parentGroup, WebMenu menu) : base(node, parentGroup, menu) {
		}

		/// <summary>
		/// Writes the Css HTML for this MenuItem to the output HtmlTextWriter.
		/// </summary>
		public override void RenderCssItem(System.Web.UI.HtmlTextWriter output) {
			// Each item kind writes only a fixed marker string naming the class and kind, with no
			// menu markup or script.
			output.Write("MenuItemNN4 - CSS");
		}

		/// <summary>
		/// Writes the Image HTML for this MenuItem to the output HtmlTextWriter.
		/// </summary>
		public override void RenderImageItem(System.Web.UI.HtmlTextWriter output) {
			output.Write("MenuItemNN4 - Image");
		}

		/// <summary>
		/// Writes the Icon HTML for this MenuItem to the output HtmlTextWriter.
		/// </summary>
		public override void RenderIconItem(System.Web.UI.HtmlTextWriter output) {
			output.Write("MenuItemNN4 - Icon");
		}
	}
}
