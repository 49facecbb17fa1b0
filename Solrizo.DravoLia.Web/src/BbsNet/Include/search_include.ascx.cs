/*
 * Supplies a search box whose Enter key, set only on first load, clicks the client element
 * Filedel1_ButtonSearch and cancels the keystroke; ButtonSearch is wired to Button2_Click, whose
 * body is empty.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace BbsNet.Include
{
	/// <summary>
	///		search_include 的摘要说明。
	/// </summary>
	public class search_include : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Button ButtonSearch;
		protected System.Web.UI.WebControls.TextBox searchfield;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!this.Page.IsPostBack)//第一次打开页面时转入
				searchfield.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Filedel1_ButtonSearch.click();return false;}";
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.ButtonSearch.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{

		}
	}
}
