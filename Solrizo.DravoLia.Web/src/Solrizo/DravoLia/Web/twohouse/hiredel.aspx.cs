/*
 * Deletes the hire record named by "sid", but only after confirming that the session member owns
 * it and that its member type is "个人". Any other member is redirected to hirelist.aspx.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// hiredel 的摘要说明。
	/// </summary>
	public class hiredel : parentpage
	{
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Without "sid" the page does nothing.
			if(Request["sid"]!=null)
			{
				Solrizo.DravoLia.Business.HousehireBN hHousehireBN=new Solrizo.DravoLia.Business.HousehireBN(this.Page);
				Solrizo.DravoLia.Structure.HousehireDT hDT = hHousehireBN.Get(Convert.ToInt32(Request["sid"]));
				if (hDT.memsid != Convert.ToInt32(Session["Geren.ID"]) || hDT.memtype != "个人")
				{
					Response.Redirect("hirelist.aspx");
					return;
				}
				// Ownership is checked first, so this runs only for the record's owner.
				hHousehireBN.Delete(Convert.ToInt32(Request["sid"]));
                Response.Write("<script>alert('删除成功!');window.location='hirelist.aspx';</script>");
			}
		}

		protected override void OnInit(System.EventArgs e)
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
	}
}
