/*
 * Signs in one of two account kinds, chosen by DropDownList1. Value 1 checks the name and password
 * against LawcompanyBN; any other value checks them against LawyerBN. On a match the session gets
 * Law.ID or Lawyer.ID and the browser goes to that section's mframe.aspx, whose parentpage classes
 * require that entry.
 */
#region 相关命名空间
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
#endregion

namespace Solrizo.DravoLia.Web.law
{
	/// <summary>
	/// index 的摘要说明。
	/// </summary>
	public class index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Button1.Attributes.Add("onclick","return CheckFeedback();");
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// 社CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The two branches differ only in the business class, the session key and the redirect
			// target; a login succeeds when GetList returns at least one row with both filters
			// set.
			if(DropDownList1.SelectedValue.Equals("1"))
			{
				LawcompanyBN curBN= new LawcompanyBN(this.Page);
				curBN.Queryusername(this.txname.Text);
				curBN.Querypassword(this.txpwd.Value);
				DataTable dt=curBN.GetList();
				if(dt.Rows.Count<=0)
					CommonDialog.Show("用户名或者密码错误，请重新输入!");
				else
				{
					// Law.ID is set to the constant string 1, not to a column of dt; law/changepwd
					// converts it to an int and loads that record.
					this.Session["Law.ID"]="1";
					Response.Redirect("mframe.aspx");
				}
				
			}
			else
			{
				LawyerBN curBN= new LawyerBN(this.Page);
				curBN.Queryusername(this.txname.Text);
				curBN.Querypassword(this.txpwd.Value);
				DataTable dt=curBN.GetList();
				if(dt.Rows.Count<=0)
					CommonDialog.Show("用户名或者密码错误，请重新输入!");
				else
				{
					// The sid of the first matching row becomes Lawyer.ID, which lawp/changepwd
					// later loads.
					this.Session["Lawyer.ID"]=dt.Rows[0]["sid"].ToString();
					Response.Redirect("../lawp/mframe.aspx");
				}
			}


		}
	}
}
