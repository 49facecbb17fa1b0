/*
 * Deletes the template whose id arrives in the sid request value, then sends the browser back to
 * the template list through a script alert.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.Business;

	using Solrizo.DravoLia.BaseClass;

	/// <summary>
	/// 删除模板
	/// </summary>
	public class mobandel : BasePage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		   
			if(Request["sid"] != null)
			{
				// Without sid the page does nothing; a non-numeric sid makes Convert.ToInt32 throw
				// FormatException before any delete.
				string sid = Request["sid"];
				
				MobanBN mobanBN = new MobanBN(this.Page);
				mobanBN.Delete(Convert.ToInt32(sid));
				
				Response.Write("<script>alert('删除成功!');window.location.href='mobanlist.aspx';</script>");
			}
			
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
		   
				Code = "001001";
		   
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
			this.Load+=new EventHandler(Page_Load);
		}
		#endregion
	}
}
