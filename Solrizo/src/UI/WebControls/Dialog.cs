/*
 * A panel that shows a title bar above its content: when child controls are created, a one-row
 * table holding the title text on the title colour's background is inserted ahead of the children,
 * and the base panel renders it like any other content.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Solrizo.UI.WebControls
{
	[DefaultProperty("Text"), 
		ToolboxData("<{0}:Dialog runat=server></{0}:Dialog>"),
	ToolboxBitmap(typeof(Solrizo.UI.WebControls.Dialog),"Solrizo.UI.WebControls.Dialog.bmp")]
	public class Dialog:Panel
	{
		public string Title 
		{
			get 
			{
				return title;
			}
			set
			{ 
				title = value;
			}
		}

		public Color TitleColor
		{
			get 
			{
				return titleColor;
			}
			set
			{ 
				titleColor = value;
			}
		}

		[Category("Appearance"), 
		DefaultValue(""), 
		Bindable(true)]
		string title="";
		Color titleColor=Color.Empty;
		public Dialog():base()
		{
		}

		protected override void CreateChildControls()
		{
			// Index 0 places the title table before any child controls already added. Title and
			// colour name are joined into the markup exactly as they stand.
			Controls.AddAt(0, new LiteralControl("<table width=100% border=0 ><tr>"+
				"<td></td>"+
				"<td style='CURSOR: default' bgcolor=\""+titleColor.Name+"\">"+title+"</td>"+
				"<td></td></tr></table>"));
		}
	}
}
