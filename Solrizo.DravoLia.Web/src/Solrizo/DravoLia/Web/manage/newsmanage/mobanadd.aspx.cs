/*
 * Creates a new page template from a name and content typed by the user; on click it fills a
 * template record, hands it to MobanBN.Add and shows a confirmation.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
    using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.BaseClass;


    /// <summary>
    /// 添加模板
    /// </summary>
	public class mobanadd : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txName;
		protected System.Web.UI.HtmlControls.HtmlTextArea txContent;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		   
			
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
		   
				Code = "001001";
		   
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
			this.Button1.ServerClick+=new EventHandler(Button1_ServerClick);
			this.Load+=new EventHandler(Page_Load);
		}
		#endregion
	
		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			MobanBN mobanBN = new MobanBN(this.Page);
			MobanDT mobanDT = new MobanDT();

			mobanDT.templatename = txName.Value;
			mobanDT.templatecontent = txContent.Value;

			// The content is stored exactly as typed, with no check for an empty name or content;
			// addnew later substitutes its $ placeholders.
			mobanBN.Add(mobanDT);
			CommonDialog.Show("添加成功!");
		}
	}
}
