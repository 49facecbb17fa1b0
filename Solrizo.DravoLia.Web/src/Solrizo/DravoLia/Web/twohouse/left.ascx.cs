namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// left 的摘要说明。
	/// </summary>
	public class left : System.Web.UI.UserControl
	{
		protected Microsoft.Web.UI.WebControls.TreeView TreeView1;
		
		/// <summary>
		/// Wired to Load but empty; this control runs no server-side code.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		protected override void OnInit(System.EventArgs e)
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
	}
}
