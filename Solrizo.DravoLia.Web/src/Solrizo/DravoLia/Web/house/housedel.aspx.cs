/*
 * Deletes one record chosen by the "sid" query value, together with every image row linked to it
 * and each image file on disk. It first checks that the record's companyid matches
 * Session["Company.ID"]. Image rows go before the main record, and the reply is a script alert
 * that then goes back to houselist.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using System.IO;

using Solrizo.DravoLia.Business;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// housedel 的摘要说明。
	/// </summary>
	public class housedel :parentpage
	{
		

		#region Web Form 设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web Form 设计器所必需的。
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
		private void Page_Load(object sender, System.EventArgs e)
		{
            // 在此处放置用户代码以初始化页面
			if(Request["sid"]!=null)
			{
                int LoupanId = Convert.ToInt32(Request["sid"]);
                // On a company mismatch it redirects without deleting anything; a missing session
                // value or a non-numeric sid throws before this.
                if (new LoupanBN(this.Page).Get(LoupanId).companyid != Convert.ToInt32(Session["Company.ID"]))
                {
                    Response.Redirect("houselist.aspx");
                    return;
                }
              
                LoupanimageBN modlist = new LoupanimageBN(this.Page);
                // The filter text is built from an int, so only digits reach it.
                modlist.Filter = " loupanid=" + LoupanId.ToString() + " ";
                DataTable dt = modlist.GetList();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row is read again by its sid to get the stored filename used for the
                    // disk path.
                    LoupanimageDT dt1 = modlist.Get(Convert.ToInt32(dt.Rows[i]["sid"]));
                    string fileurl = Server.MapPath(BaseConfManager.GetAppName() + "/" + BaseConfManager.GetImagePath() + "/" + dt1.filename);
                    // A file that is already gone is skipped, but its row is still deleted.
                    if (File.Exists(fileurl)) File.Delete(fileurl);
                    modlist.Delete(dt1.sid);
                }
                LoupanBN mod = new LoupanBN(this.Page);
				// The main record is removed only after the loop has cleared all of its image
				// rows.
				mod.Delete(LoupanId );

                Response.Write("<script>alert('删除成功!');window.location.href='houselist.aspx';</script>"); 
            }
		}


		
	}
	
}
