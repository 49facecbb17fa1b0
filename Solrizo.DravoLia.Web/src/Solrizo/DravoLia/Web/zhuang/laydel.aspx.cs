/*
 * Deletes one jiazhuang record named by the sid query value, with every linked picture row and
 * each picture's file, but only when the record's companysid matches the session's Company.ID. A
 * mismatch redirects to laylist.aspx with nothing deleted; success alerts and returns there.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.Data;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;



	/// <summary>
	///		laydel 的摘要说明。
	/// </summary>
	public class laydel : parentpage
	{
	

		private void Page_Load(object sender, System.EventArgs e)
		{
		
			if(Request["sid"]!=null)
			{
				int sid=Convert.ToInt32(Request["sid"]);
				// This ownership check runs before any file or row is touched, so another
				// company's record is left intact.
				if(new JiazhuangBN(this.Page).Get(sid).companysid!=Convert.ToInt32(Session["Company.ID"]))
				{
					Response.Redirect("laylist.aspx");
					return;
				}
                
				JiazhuangpicBN zbn=new JiazhuangpicBN(this.Page);
				zbn.Filter=" jiazhsid="+sid+" ";
				DataTable Dt=zbn.GetList();
				// Pictures go first: each file and its row are removed before the parent record is
				// deleted.
				for(int i=0;i<Dt.Rows.Count;i++)
				{
					JiazhuangpicDT zds=zbn.Get(Convert.ToInt32(Dt.Rows[i]["sid"]));
					string pic= Server.MapPath(BaseConfManager.GetAppName()+"/"+BaseConfManager.GetImagePath()+"/"+zds.name);
					if(File.Exists(pic))
						File.Delete(pic);  

					zbn.Delete(zds.sid);
				}

				JiazhuangBN jzBN = new JiazhuangBN(this.Page);
				
				jzBN.Delete(sid);
				
								
				Response.Write("<script>alert('删除成功!');window.location='laylist.aspx';</script>");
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
