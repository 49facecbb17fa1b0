/*
 * Logs a personal member in. The name and password go into one query, so zero rows covers both an
 * unknown name and a wrong password. An account whose state is "0" is refused. Otherwise its login
 * count goes up by one, and for type "1" its sid is stored in session before a redirect.
 */
namespace Solrizo.DravoLia.Web.member.include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;

	public class loginp : System.Web.UI.UserControl
	{
		
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;

		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			MemberpersonBN member =new MemberpersonBN(this.Page);
			member.Queryusername(this.txname.Value);
			member.Querypassword(this.txpwd.Value);
			DataTable dt = member.GetList();
			if(dt.Rows.Count==0)
				CommonDialog.Show("对不起,该帐号尚未注册或者密码错误!");
			else
			{
				if(dt.Rows[0]["state"].ToString().Equals("0"))
					CommonDialog.Show("对不起,该帐号尚未开通!");
				else
				{
					string edit_action=dt.Rows[0]["type"].ToString();
					int sid =Convert.ToInt32(dt.Rows[0]["sid"]);
					// The record is reloaded by sid so that the whole MemberpersonDT, with the
					// raised count, can be written back through Edit.
					MemberpersonDT dtt=member.Get(sid);
					dtt.loginnum =dtt.loginnum+1;
					member.Edit(dtt);
					// The count is saved before this switch, so types 2, 3 and 4 are counted as
					// well, though they take no further action here.
					switch(edit_action)
					{
						case "1":
							Session["Geren.ID"] =sid.ToString();
							Response.Redirect(@"..\twohouse\index.aspx");
							break;
						case "2":
							break;
						case "3":
							break;
						case "4":
							break;
					}
				}
			}
		}
	}
}
