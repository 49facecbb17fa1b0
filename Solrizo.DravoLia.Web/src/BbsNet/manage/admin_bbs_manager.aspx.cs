/*
 * Declares a grid, form fields, two tables and links but gives them no behaviour. Page_Load is
 * empty, and InitializeComponent wires only the Load event, so Button1 has no click handler in
 * this class.
 */
using System;
using BbsNet;
using BbsBN;
namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_manager 的摘要说明。
	/// </summary>
	public class admin_bbs_manager : parentpage
	{
        protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox title;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox content;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox order;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		/// <summary>
		/// The page renders only what its markup declares.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
    }
}
