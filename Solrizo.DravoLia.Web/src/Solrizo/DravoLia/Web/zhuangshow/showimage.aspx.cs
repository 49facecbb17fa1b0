/*
 * Shows one picture: the sid query value picks the picture record, and the image source becomes
 * the /upimage/ folder plus the record's stored file name.
 */
namespace Solrizo.DravoLia.Web.zhuangshow
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using System.Data.SqlClient;
	/// <summary>
	///		Summary description for showimage.
	///	</summary>
	public class showimage : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlImage IMG1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 gives 0 when sid is absent and throws when it isn't a number.
			int id=System.Convert.ToInt32(Request["sid"]);
			JiazhuangpicBN jzbn=new JiazhuangpicBN(this.Page);
			JiazhuangpicDT jzdt=jzbn.Get(id);
			string urlstr="";
		  	urlstr="/upimage/"+jzdt.name;
			IMG1.Src=urlstr;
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
