// Stand-in for the FreeTextBox rich-text editor control, which can't be had here.
// A plain multi-line text box: the HTML is typed in as text and posted back through Text.
using System;
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
