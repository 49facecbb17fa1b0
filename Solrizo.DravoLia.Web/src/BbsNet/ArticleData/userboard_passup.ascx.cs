/*
 * Changes the signed-in user's password. ButtonPass_Click checks the old password with PassJudge,
 * and only a non-zero result lets UserPassUpdate store the trimmed new one, after which TABLE1 is
 * hidden and TABLE2 shown.
 */
namespace BbsNet.ArticleData
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;
	/// <summary>
	///		userboard_passup 的摘要说明。
	/// </summary>
	public class userboard_passup : System.Web.UI.UserControl
	{
		private BbsBN.AboutUser userjudge = new BbsBN.AboutUser();
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Button ButtonPass;
		protected System.Web.UI.WebControls.TextBox oldpass;
		protected System.Web.UI.WebControls.TextBox newpass;
		protected System.Web.UI.WebControls.TextBox newpass1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Cookies["jusername"] == null) Response.Redirect("login.aspx");
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButtonPass.Click += new System.EventHandler(this.ButtonPass_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButtonPass_Click(object sender, System.EventArgs e)
		{
			// A zero result is treated as a wrong old password; the alert steps back and
			// Response.End stops before any update.
			int rowA = userjudge.PassJudge(Request.Cookies["jusername"].Value.ToString(), oldpass.Text.Trim());
			if (rowA == 0)
			{
				Response.Write("<script>alert('旧密码输入错误,请重新输入！');history.back();</script>");
				Response.End();
			}
			else
			{
				// Only newpass is sent, and the tables swap whatever count is returned.
				int rowB = userjudge.UserPassUpdate(Request.Cookies["jusername"].Value.ToString(), newpass.Text.Trim());
				TABLE1.Visible=false;
				TABLE2.Visible=true;
			}

		}

	}
}
