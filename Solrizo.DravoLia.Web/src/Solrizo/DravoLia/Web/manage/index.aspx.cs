/*
 * Admin sign-in page. Every load writes a fixed welcome table to the response. The first image
 * button runs CheckLogin, which looks up a user by name and encoded password and, on a hit, fills
 * four session keys and sends the browser to the admin frame page by script. The second button
 * closes the window.
 */
namespace Solrizo.DravoLia.Web.manage
{
	public class index : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			ImageButton1.Attributes.Add("onclick","return CheckFeedback();");
			// Response.Write during Load puts this table ahead of the page's rendered form output,
			// not inside it.
			System.Text.StringBuilder state=new System.Text.StringBuilder();
			state.Append("<table width=400 border=0 align=center>");
			state.Append("<tr><td align=center>&nbsp;");
			state.Append("</td></tr>");
			state.Append("<tr><td align=center>欢迎使用房产网演示版");
			state.Append("</td></tr>");
			state.Append("<tr><td align=center>演示地址：http://www.house-demo.example");
			state.Append("</td></tr>");
			state.Append("<tr><td align=center>联系方式 Tel： 555-0100-0000");
			state.Append("</td></tr>");
			state.Append("<tr><td align=center>    MSN： contact@house-demo.example");
			state.Append("</td></tr>");
			state.Append("</table>");
			Response.Write(state.ToString());
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Write("<script>window.close();</script>");
		}
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			CheckLogin();
		}
		public void CheckLogin()
		{
			// The password is encoded before the query so it can match the stored form, which
			// changepwd also writes.
			string mm=Solrizo.Common.Cipher.EncryptMD5(txpwd.Value);
			Solrizo.DravoLia.Business.HousesysuserBN tnuser=new Solrizo.DravoLia.Business.HousesysuserBN(this);
			tnuser.Queryusername(txname.Value);
			tnuser.Querypassword(mm);
			System.Data.DataTable dt=tnuser.GetList();
			// Any match counts and only the first row is read. User.Account and User.Name both get
			// the username. User.ID gets the row's sid, which changepwd reads back later.
			if(dt.Rows.Count>0)
			{
				Session["User.ID"]=dt.Rows[0]["sid"];
				Session["User.Account"]=dt.Rows[0]["username"];
				Session["User.Name"]=dt.Rows[0]["username"];
				Session["User.Permission"]=dt.Rows[0]["permitlist"];
				Response.Write("<script>window.location='/manage/main.htm';</script>");
                
			}
			else
			{
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("该帐户不存在或者密码错误!");
			}
		}
	}
}
