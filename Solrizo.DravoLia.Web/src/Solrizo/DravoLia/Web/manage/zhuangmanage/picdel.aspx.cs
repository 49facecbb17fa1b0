/*
 * Deletes one picture given by the sid request value. It loads the record, removes the image file
 * if present and deletes the row. A script then alerts and returns to picmanage.aspx for the
 * owning showroom. Any exception along the way writes its message to the response instead.
 */
namespace Solrizo.DravoLia.Web.manage.zhuangmanage
{
	public class picdel : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			//当sid参数存在时，删除对应的图片记录
			if(Request["sid"]!=null)
			{
				Hidden1.Value = Request["sid"].ToString();
				try
				{
					Solrizo.DravoLia.Business.JiazhuangpicBN pricObj = new Solrizo.DravoLia.Business.JiazhuangpicBN(this);
					Solrizo.DravoLia.Structure.JiazhuangpicDT picstruct = pricObj.Get(System.Convert.ToInt32(Request["sid"]));
					// The parent showroom id is read before the delete so the return link can
					// still use it.
					int flag = picstruct.jiazhsid;
					string strpicsrc = Server.MapPath(BaseClass.BaseConfManager.GetAppName()+"/"+BaseClass.BaseConfManager.GetImagePath()+"/"+picstruct.name);
					if(System.IO.File.Exists(strpicsrc))
						System.IO.File.Delete(strpicsrc);
					pricObj.Delete(System.Convert.ToInt32(Request["sid"]));
					Response.Write("<script>alert('删除成功!');window.location='picmanage.aspx?sid="+flag.ToString()+"';</script>");
				}
				catch(System.Exception ex)
				{
					Response.Write(ex.Message);
				}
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
