/*
 * Deletes a single picture named by the sid query value. It loads the picture and checks, through
 * its parent record's companysid, that it belongs to the session's company. It then removes the
 * image file if present, followed by its row. Success alerts and returns to picmanage.aspx for the
 * parent; any exception's message is written to the response.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;



	/// <summary>
	///		picdel 的摘要说明。
	/// </summary>
	public class picdel : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;		

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
			{
				this.Hidden1.Value=Request["sid"].ToString();

				try
				{
				JiazhuangpicBN zbn=new JiazhuangpicBN(this.Page);
				JiazhuangpicDT zds=zbn.Get(Convert.ToInt32(Request["sid"]));
				int zid=zds.jiazhsid;
				if(new JiazhuangBN(this.Page).Get(zid).companysid!=Convert.ToInt32(Session["Company.ID"]))
				{
					// Passing false keeps Redirect from ending the response with a
					// ThreadAbortException that the catch below would take; the return stops the
					// deletion.
					Response.Redirect("laylist.aspx",false);
					return;
				}
				string pic= Server.MapPath(BaseConfManager.GetAppName()+"/"+BaseConfManager.GetImagePath()+"/"+zds.name);
				if(File.Exists(pic))
					File.Delete(pic);  


				zbn.Delete(Convert.ToInt32(Request["sid"]));

			
				
					Response.Write("<script>alert('删除成功!');window.location='picmanage.aspx?sid="+zid.ToString()+"';</script>");
				}
				catch(Exception ex)
				{
					Response.Write(ex.Message);
				}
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
