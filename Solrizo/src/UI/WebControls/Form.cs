/*
 * Writes a server form's attributes itself: name and method first, then the remaining attribute
 * collection without action, then id when an ID is set.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace Solrizo.UI.WebControls
{
	public class Form : System.Web.UI.HtmlControls.HtmlForm
	{
		#region 呈现
		protected override void RenderAttributes(HtmlTextWriter writer)
		{
			writer.WriteAttribute("name", this.Name);
			// Removing each written key keeps Attributes.Render from emitting it a second time.
			base.Attributes.Remove("name");

			writer.WriteAttribute("method", base.Method);
			base.Attributes.Remove("method");

			base.Attributes.Remove("action");
			base.Attributes.Render(writer);

			if (this.ID != null)
                writer.WriteAttribute("id", this.ClientID);
		}
		#endregion
	}
}
