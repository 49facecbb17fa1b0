/*
 * Reads the site name from the first row of the base-info table on each load and puts it in
 * WebTitle for the markup. Unlike infobar, it sets neither board label.
 */
namespace BbsNet.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		infobar 的摘要说明。
	/// </summary>
	public class infobar2 : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label pMainBoard;
		protected System.Web.UI.WebControls.Label MainBoardText;
		public string WebTitle="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			BbsBN.BbsbaseinfoBN aa=new BbsBN.BbsbaseinfoBN();//添加对象类
			DataTable dt=aa.BaseinfoList("bbsbaseinfo").Tables[0];
			// Rows[0] needs at least one base-info row, or this throws.
			WebTitle=dt.Rows[0]["name"].ToString();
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
