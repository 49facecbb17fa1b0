/*
 * Deletes one sale listing whose id comes from the "sid" request value, then alerts and sends the
 * browser to selllist.aspx. Without "sid" the page does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using System.Data.SqlClient;
using Solrizo.DravoLia.Business;
namespace Solrizo.DravoLia.Web.manage._2manage
{
	/// <summary>
	///  售房信息删除
	/// </summary>
	public class selldel : BasePage 
	{
		#region //加载页面
		private void Page_Load(object sender, System.EventArgs e)
		{
			//如果传入了编号
			if(this.Request["sid"]!=null)
			{
				//根据编号删除
				HousesellBN newbn=new HousesellBN(this.Page);
				// Convert.ToInt32 throws a FormatException if sid is not a valid integer.
				newbn.Delete(Convert.ToInt32(this.Request["sid"]));
				// The script is written straight into the response, so the alert and redirect run
				// as the page loads.
				this.Response.Write("<script>alert('删除成功!');window.location='selllist.aspx';</script>");
			}
		}
		#endregion
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.Code="001003";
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
