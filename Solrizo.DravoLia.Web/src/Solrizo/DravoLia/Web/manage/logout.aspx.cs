/*
 * On every load it sets User.ID, User.Account and User.Permission to null. User.Name, which the
 * login code also sets, is left as it was.
 */
namespace Solrizo.DravoLia.Web.manage
{
	public class logout : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Session["User.ID"]=null;
			this.Session["User.Account"]=null;
			this.Session["User.Permission"]=null;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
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
