/*
 * Member company sign-in. The server click handler looks up a company by name and password and
 * rejects an unknown pair or a row whose state is "0". Otherwise it stores the company id in
 * session, adds one to the login count and redirects by company type to one of four member areas.
 */
namespace Solrizo.DravoLia.Web.member.include
{
	public class loginc : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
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
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.MembercompanyBN mcompanyobj = new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
			mcompanyobj.Queryusername(txname.Value);
			// The password is passed as typed, unlike the admin logins, which encode it first.
			mcompanyobj.Querypassword(txpwd.Value);
			System.Data.DataTable dt = mcompanyobj.GetList();
			//检查用户名与密码是否存在映射关系
			if(dt.Rows.Count==0)
			{
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("对不起,该帐号尚未注册或者密码错误!");
			}
			else if(dt.Rows[0]["state"].ToString().Equals("0"))
			{
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("对不起,该帐号尚未开通!");
			}
			else
			{
				this.Session["Company.ID"] = dt.Rows[0]["sid"].ToString();
				string ctype = dt.Rows[0]["type"].ToString();
				int cid = System.Convert.ToInt32(dt.Rows[0]["sid"]);
				// The record is reloaded by sid and saved with loginnum one higher before any
				// redirect ends the response.
				Solrizo.DravoLia.Structure.MembercompanyDT mcompanyDT = mcompanyobj.Get(cid);
				mcompanyDT.loginnum = mcompanyDT.loginnum + 1;
				mcompanyobj.Edit(mcompanyDT);
				// Types "1", "2" and "3" each pick their own folder, and any other value,
				// including empty, goes to the last one. Every branch writes the same id to
				// Company.ID again.
				switch(ctype)
				{
					case "1":
						this.Session["Company.ID"] = cid.ToString();
						Response.Redirect(@"..\house\index.htm");
						break;
					case "2":
						this.Session["Company.ID"] = cid.ToString();
						Response.Redirect(@"..\twohousez\index.aspx");
						break;
					case "3":
						this.Session["Company.ID"] = cid.ToString();
						Response.Redirect(@"..\zhuang\index.htm");
						break;
					default:
						this.Session["Company.ID"] = cid.ToString();
						Response.Redirect(@"..\wuye\index.htm");
						break;
				}
			}
		}

	}
}
