/*
 * Page whose OnInit sends the visitor to nologin.aspx unless Session["Geren.ID"] has been set, as
 * the personal login and registration pages do.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// parentpage 的摘要说明。
	/// </summary>
	public class parentpage : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
			// The check runs after base.OnInit and before Page_Load; Response.Redirect ends the
			// response, so the load stage does not run for visitors without the key.
			CheckLogin();//每个页面都先检查用户是否已经登陆
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


		private void CheckLogin()
		{
			//由于各模块使用了统一的登陆接口，所以我们只有通过判断session来确认用户是否已经登陆
			if(Session["Geren.ID"]==null)
				Response.Redirect("nologin.aspx");
		}
	}
}
