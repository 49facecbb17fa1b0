/*
 * Deletes the private message named by the id query value as soon as the control loads, after
 * checking that the third column of the message row matches the user name in the jusername cookie.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace BbsNet.ArticleData
{
	/// <summary>
	///		userboard_messagedel 的摘要说明。
	/// </summary>
	public class userboard_messagedel : System.Web.UI.UserControl
	{
		public BbsBN.AboutUser aboutmessage = new BbsBN.AboutUser();
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Cookies["jusername"] == null) Response.Redirect("login.aspx");	
			else
			{
				DataSet dss = new DataSet();
				// A missing id becomes 0 through Convert.ToInt32.
				dss = aboutmessage.MessageDet("bbsmessage",Convert.ToInt32(Request.QueryString["id"]));
			    // Response.Redirect(string) ends the response, so on a mismatch the delete below
			    // never runs.
			    if (dss.Tables["bbsmessage"].Rows[0][2].ToString() != Request.Cookies["jusername"].Value.ToString())
					Response.Redirect("error.aspx?errorid=4");
				// The delete runs on every load of this control, first GET included.
				int rowAffected = aboutmessage.DelMessageDet(Convert.ToInt32(Request.QueryString["id"]));
			}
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
