/*
 * Deletes the house-for-sale listing named by the sid query value, but only when the listing's
 * memsid equals the session's Geren.ID and its memtype is 个人. Any other request is sent back to
 * selllist.aspx with nothing deleted. After a delete the page writes a script that shows an alert
 * and returns to the list.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// selldel 的摘要说明。
	/// </summary>
	public class selldel : parentpage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Request["sid"]!=null)
			{
				HousesellBN houseBN=new HousesellBN(this.Page);
				HousesellDT hDT = houseBN.Get(Convert.ToInt32(Request["sid"]));
				// Both tests must pass: a person id that equals a company listing's memsid still
				// fails on memtype.
				if (hDT.memsid != Convert.ToInt32(Session["Geren.ID"]) || hDT.memtype != "个人")
				{
					Response.Redirect("selllist.aspx");
					return;
				}
				houseBN.Delete(Convert.ToInt32(Request["sid"]));
				Response.Write("<script>alert('删除成功!');window.location='selllist.aspx';</script>");
			}		
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
