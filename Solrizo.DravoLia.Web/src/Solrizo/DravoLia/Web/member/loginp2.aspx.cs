/*
 * Logs in a personal member the same way as the company login, but against the person table. A
 * matching username and password row whose state is not "0" gets its login count raised by one.
 * Only type "1" is given Session["Geren.ID"] and sent to the twohouse area, whose parentpage
 * checks that key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Security;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.member
{
	/// <summary>
	/// loginp2 的摘要说明。
	/// </summary>
	public class loginp2 : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			string uname = Request.Form["uname"].ToString();
			string pwd=Request.Form["pwd"].ToString();
			MemberpersonBN bn=new MemberpersonBN(Page);
			bn.Queryusername(uname);
			bn.Querypassword(pwd);
			DataTable dt=bn.GetList();
			// No rows means the name is unknown or the password does not match, and the reply is
			// only an alert and a window close.
			if(dt.Rows.Count==0)
				Response.Write("<script>alert('对不起,该帐号尚未注册或者密码错误!');window.close();</script>");
			else
			{
				if(dt.Rows[0]["state"].ToString().Equals("0"))
				{
					Response.Write("<script>alert('对不起,该帐号尚未开通!');window.close();</script>");
				}
				else
				{
					string comtype=dt.Rows[0]["type"].ToString();
					int sid=Convert.ToInt32(dt.Rows[0]["sid"]);
					//修改登陆记录
					MemberpersonDT da=bn.Get(sid);
					da.loginnum=da.loginnum+1;
					bn.Edit(da);
					// Types "2" to "4" and any other value leave the session key unset and send no
					// redirect, even though the login count was already raised above.
					switch(comtype)
					{
						case "1":
							Session["Geren.ID"]=sid.ToString();
							Response.Redirect("..\\twohouse\\index.aspx");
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
