/*
 * Deletes one showroom record given by the sid request value. It first deletes each picture row
 * whose jiazhsid matches, with its image file, then deletes the main record. A script then alerts
 * success and returns to laylist.aspx.
 */
namespace Solrizo.DravoLia.Web.manage.zhuangmanage
{
	public class laydel : Solrizo.DravoLia.BaseClass.BasePage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			//当sid参数存在时，删除对应的样板间记录及其图片
			if(Request["sid"]!=null)
			{
				int sid = System.Convert.ToInt32(Request["sid"]);

				Solrizo.DravoLia.Business.JiazhuangpicBN jiazhpicObj = new Solrizo.DravoLia.Business.JiazhuangpicBN(this);
				jiazhpicObj.Filter = " jiazhsid="+sid+" ";
				System.Data.DataTable jiazhpicTable = jiazhpicObj.GetList();
				for(int i=0;i<jiazhpicTable.Rows.Count;i++)
				{
					// Each row is reloaded with Get by its own sid to read the file name. The path
					// is appName/imagePath/name, mapped to disk by Server.MapPath.
					Solrizo.DravoLia.Structure.JiazhuangpicDT jiazhpicStructure = jiazhpicObj.Get(System.Convert.ToInt32(jiazhpicTable.Rows[i]["sid"]));
					string strpicsrc = Server.MapPath(BaseClass.BaseConfManager.GetAppName()+"/"+BaseClass.BaseConfManager.GetImagePath()+"/"+jiazhpicStructure.name);
					// A missing file is skipped, and the picture row is still deleted.
					if(System.IO.File.Exists(strpicsrc))
						System.IO.File.Delete(strpicsrc);
					jiazhpicObj.Delete(jiazhpicStructure.sid);
				}

				// The parent is deleted only after all of its picture rows are gone.
				Solrizo.DravoLia.Business.JiazhuangBN fdcObj = new Solrizo.DravoLia.Business.JiazhuangBN(this);
				fdcObj.Delete(sid);

				Response.Write("<script>alert('删除成功!');window.location='laylist.aspx';</script>");
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
			//代码生成局部编码
			this.Code = "001004";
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
