/*
 * Sign-in user control that follows the same steps as the admin login page. The first image button
 * encodes the password, looks up a matching user, fills the same four session keys and redirects
 * by script to a different landing page. The second button closes the window.
 */
namespace Solrizo.DravoLia.Web.member.include
{
	public class login : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.TextBox txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;
		protected System.Web.UI.WebControls.ImageButton ImageButton2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			ImageButton1.Attributes.Add("onclick","return CheckFeedback();");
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

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string mm=Solrizo.Common.Cipher.EncryptMD5(txpwd.Value);
			
			// The business object gets the hosting Page, as the pages do when they pass this.
			Solrizo.DravoLia.Business.HousesysuserBN tnuser=new Solrizo.DravoLia.Business.HousesysuserBN(this.Page);
			// The name comes from a TextBox's Text, while the password comes from an HTML input's
			// Value.
			tnuser.Queryusername(txname.Text);
			tnuser.Querypassword(mm);
			System.Data.DataTable dt=tnuser.GetList();
			if(dt.Rows.Count>0)
			{
				Session["User.ID"]=dt.Rows[0]["sid"];
				Session["User.Account"]=dt.Rows[0]["username"];
				Session["User.Name"]=dt.Rows[0]["username"];
				Session["User.Permission"]=dt.Rows[0]["permitlist"];
				Response.Write("<script>window.location='/manage/fdcyuan/house/main.htm';</script>");        //增加跳转
			}
			else
			{
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("该帐户不存在或者密码错误!");
			}
		}
	}
}
