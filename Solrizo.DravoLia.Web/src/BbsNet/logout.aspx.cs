/*
 * Signs a forum user out on every load by sending the jusername, juserpower and jsign cookies back
 * with an expiry one day in the past, which makes the browser delete them.
 */
namespace BbsNet
{
	using System;

	/// <summary>
	/// 论坛用户退出：清除登录时写下的 jusername、juserpower、jsign cookie。
	/// </summary>
	public class logout : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.Cookies["jusername"].Expires=System.DateTime.Now.AddDays(-1);
			Response.Cookies["juserpower"].Expires=System.DateTime.Now.AddDays(-1);
			Response.Cookies["jsign"].Expires=System.DateTime.Now.AddDays(-1);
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
