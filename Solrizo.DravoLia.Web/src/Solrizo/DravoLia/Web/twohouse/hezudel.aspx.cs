/*
 * Deletes the Househezu record named by the "sid" request value, but only after checking that it
 * belongs to the member in the session. Any other requester is sent to hezulist.aspx, and a
 * request with no sid does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	///		Hezudel 的摘要说明。
	/// </summary>
	public class hezudel : parentpage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request["sid"] != null)
			{
				HousehezuBN hBN = new HousehezuBN(this.Page);
				Solrizo.DravoLia.Structure.HousehezuDT hDT = hBN.Get(Convert.ToInt32(Request["sid"]));
				// The record must match both the session member id and the "个人" member type.
				// Convert.ToInt32 turns a missing session value into 0, so a record is deletable
				// only when its memsid equals 0.
				if (hDT.memsid != Convert.ToInt32(Session["Geren.ID"]) || hDT.memtype != "个人")
				{
					Response.Redirect("hezulist.aspx");
					return;
				}
				// Deletion runs only after the ownership check above has passed and not
				// redirected.
				hBN.Delete(Convert.ToInt32(Request["sid"]));

				// A client-side alert reports success and then navigates back to the list.
				Response.Write("<script>alert('删除成功!');window.location='hezulist.aspx';</script>");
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
