/*
 * Abandons the whole session on load, so every Session value that the login page set is dropped
 * when this request ends.
 */
namespace BbsNet.manage
{
	using System;

	/// <summary>
	/// 论坛管理员退出；parentpage 也把没有登录的请求送到这里。
	/// </summary>
	public class logout : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Session.Abandon();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
