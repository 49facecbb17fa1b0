/*
 * Deletes the record whose id arrives in the sid request value, together with its images. It first
 * removes each related image file from disk and deletes that image's row, then deletes the record
 * itself through LoupanBN. Finally it writes a script that shows a success alert and goes to
 * loulist.aspx. Without sid, the page does nothing.
 */
namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Data;using System.Drawing;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.Common;using System.Data.SqlClient;using Solrizo.DravoLia.BaseClass; using Solrizo.DravoLia.Business; using Solrizo.DravoLia.Structure; using System.IO;

/// <summary>
/// 删除楼盘信息.
/// </summary>
public class loudel : BasePage
{
	

#region Web 窗体设计器生成的代码

	/// <summary>
	/// Code is assigned before base.OnInit runs, so the value is already in place during the base
	/// page's initialisation.
	/// </summary>
	override protected void OnInit(EventArgs e)
	{
		//CODEGEN：该调用是 ASP.NET Web 窗体设计器所必需的。
		this.Code="001002";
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
		//在此处放置用户代码以初始化页面
		if(Request["sid"]!=null)
		{
			int sid=Convert.ToInt32(Request["sid"]);
			
			LoupanimageBN br=new LoupanimageBN(Page);
			// The filter limits GetList to the image rows of this record; for example, sid=7 gives
			// " loupanid=7 ".
			br.Filter=" loupanid="+sid.ToString()+" ";
			System.Data.DataTable dt=br.GetList();
			for(int i=0;i<dt.Rows.Count;i++)
			{
				// Each row is fetched again by its own sid to get the stored file name.
				LoupanimageDT ldt=br.Get(Convert.ToInt32(dt.Rows[i]["sid"]));
				// The physical path is built from the app name, the image path, "/" and the file
				// name. A file that is already missing is skipped, but its row is still deleted.
				string filename = Server.MapPath(BaseConfManager.GetAppName() + BaseConfManager.GetImagePath() + "/" + ldt.filename);
				if (System.IO.File.Exists(filename))
				{
					System.IO.File.Delete(filename);
				}
				br.Delete(ldt.sid);
			}
			LoupanBN bn=new LoupanBN(Page);
			
			// The parent record is deleted only after all of its image rows are gone.
			bn.Delete(sid);
			Response.Write("<script>alert('删除成功!');window.location.href='loulist.aspx';</script>");
		}
	}
}
}
