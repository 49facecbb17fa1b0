/*
 * A panel that can be dragged in the browser. On render, the drag script is read from a resource
 * embedded in the assembly and registered once per page. The panel then gets absolute-position
 * styles and an onclick handler that calls the script with the panel's client id, and the base
 * class writes the markup.
 */
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Solrizo.UI.WebControls
{
    [DefaultProperty("Text"), 
	ToolboxData("<{0}:Panel runat=server></{0}:Panel>"),
    ToolboxBitmap(typeof(Solrizo.UI.WebControls.Panel),"Solrizo.UI.WebControls.Panel.bmp")]
	public class Panel : System.Web.UI.WebControls.Panel
	{
		private string text;

		[Category("Appearance"), 
		DefaultValue(""), 
		Bindable(true)]
		public string Text 
		{
			get 
			{
				return text;
			}
			set
			{ 
				text = value;
			}
		}
        public Panel()
        {

        }

		/// <summary>
		/// Reads the named manifest resource from this assembly and returns its whole text.
		/// </summary>
		private string getResourceContent(string resourceID)
		{
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceID);
			StreamReader sr = new StreamReader(stream);
			string content = sr.ReadToEnd();
			sr.Close();
			return content;
		}

		protected override void Render(HtmlTextWriter output)
		{
			
			string script="";
			// Only the first panel rendered on a page finds the key unregistered. It both
			// registers the block and writes the script straight into its own output; later panels
			// write an empty string.
			if(!this.Page.IsClientScriptBlockRegistered("MM_dragLayer"))
			{
				script="<script language=javascript>";
				script+=getResourceContent("Solrizo.UI.JS.Move.js");
				script+="</script>";
				Page.RegisterClientScriptBlock("MM_dragLayer",script);
			}
			output.Write(script);

			SetStyle();
			// Passes the panel's ClientID so the script moves this element.
			Attributes["onclick"]="MM_dragLayer('"+this.ClientID+"','',0,0,0,0,true,false,-1,-1,-1,-1,false,false,0,'',false,'')";
			base.Render(output);
		}

		/// <summary>
		/// Adds only the CSS keys not already set, so by default the panel sits absolutely at
		/// top-left 0,0 with z-index 200.
		/// </summary>
		private void SetStyle()
		{
			if(this.Style["POSITION"]==null)
				Style.Add("POSITION","absolute");
			if(this.Style["Z-INDEX"]==null)
				Style.Add("Z-INDEX","200");
			if(this.Style["TOP"]==null)
				Style.Add("top","0");
			if(this.Style["LEFT"]==null)
				Style.Add("LEFT","0");
		}
	}
}
