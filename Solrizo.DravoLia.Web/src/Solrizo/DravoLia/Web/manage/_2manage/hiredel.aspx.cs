/*
 * Deletes the HousehireBN record named by the sid request value, then writes a script that shows
 * an alert and goes back to hirelist.aspx. Without sid, the page does nothing.
 */
namespace Solrizo.DravoLia.Web.manage._2manage
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.BaseClass;

	public class hiredel : BasePage
	{
	
		private void Page_Load(object sender, System.EventArgs e)
		{	
			if(Request["sid"]!=null)
			{
				HousehireBN bn=new HousehireBN(Page);
				// The alert script is written whatever Delete returns.
				bn.Delete(Convert.ToInt32(Request["sid"]));
				Response.Write("<script>alert('删除成功!');window.location='hirelist.aspx';</script>");
			}
		}
	

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// Code is set before base.OnInit, so it already holds this value while the base class
			// initializes.
			this.Code="001003";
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
