/*
 * Base page for the admin pages: during Init it sends any request whose session lacks adminj to
 * logout.aspx, before the derived page's Load handler runs.
 */
namespace BbsNet.manage
{
	using System;

	public class parentpage : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
			CheckLogin();
		}

		private void CheckLogin()
		{
			if (Session["adminj"] == null)
				Response.Redirect("logout.aspx");
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
