/*
 * Checks the admin login. Only when SelectUsernameA returns exactly 1 does it read the first
 * bbsadmin row from AdminDet, copy its account, channel and power fields into the session, record
 * the time and client address with EditAdminLast and redirect to main.htm.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;

	/// <summary>
	/// 论坛管理员登录：AboutManage.SelectUsernameA 核对用户名和密码，AdminDet 取出管理员的栏目和权限写入 Session
	/// （parentpage 与 AboutCheck 读取），EditAdminLast 记下登录时间和 IP。
	/// </summary>
	public class index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.Button Button1;

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			BbsBN.AboutManage manage=new BbsBN.AboutManage();
			if(manage.SelectUsernameA(username.Text.Trim(),password.Text.Trim())!=1)
			{
				Response.Write("<script>alert('用户名或密码错误!');history.back();</script>");
				// Ends the request after the alert script, so a failed login never reaches the
				// session code below.
				Response.End();
			}
			DataRow admin=manage.AdminDet(username.Text.Trim(),"bbsadmin").Tables["bbsadmin"].Rows[0];
			Session["adminj"]=admin["AdminCount"].ToString();
			Session["admincheck"]=Session.SessionID;
			Session["adminchannel"]=admin["AdminManage"].ToString();
			Session["adminpower"]=admin["AdminPower"].ToString();
			manage.EditAdminLast(admin["AdminCount"].ToString(),DateTime.Now.ToString(),Request.UserHostAddress);
			Response.Redirect("main.htm");
		}
	}
}
