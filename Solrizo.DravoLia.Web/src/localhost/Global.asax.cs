using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace localhost
{
	/// <summary>
	/// Application_BeginRequest drops the forum's login cookies (jusername, juserpower) when the
	/// signature cookie jsign written at login does not match them; every other handler is empty.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			// This only creates the designer container; no handler uses it.
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
			HttpCookie name=Request.Cookies["jusername"], power=Request.Cookies["juserpower"], sign=Request.Cookies["jsign"];
			if(sign==null || sign.Value!=BbsBN.LoginClass.Sign(name==null ? null : name.Value, power==null ? null : power.Value))
			{
				Request.Cookies.Remove("jusername");
				Request.Cookies.Remove("juserpower");
			}

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
