/*
 * Lets a signed-in lawyer change the password. Page_Load puts the session's Lawyer.ID into
 * Hidden1. The submit handler loads that record through LawyerBN, and only when its stored
 * password equals pwd1 does it write pwd2 and save with Edit. Otherwise it shows an error dialog.
 * lawp/parentpage has already redirected requests that have no Lawyer.ID.
 */
#region 相关命名空间
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
#endregion

namespace Solrizo.DravoLia.Web.lawp
{
	/// <summary>
	/// changepwd 的摘要说明。
	/// </summary>
	public class changepwd : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText pwd1;
		protected System.Web.UI.HtmlControls.HtmlInputText pwd2;
		protected System.Web.UI.HtmlControls.HtmlInputText pwd3;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.bnSubmit.Attributes.Add("onclick", "return CheckFeedback();");
			// Lawyer.ID holds the sid that law/index.aspx took from the matching lawyer row.
			this.Hidden1.Value=this.Session["Lawyer.ID"].ToString();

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
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			LawyerBN curBN= new LawyerBN(this.Page);
			LawyerDT curobj=curBN.Get(Convert.ToInt32(this.Hidden1.Value));
			// Only pwd1 and pwd2 are read on the server; pwd3 is not used here.
			if(curobj.password!=this.pwd1.Value)
				CommonDialog.Show("当前密码输入有误,请重新输入!");
			else
			{
				curobj.password=this.pwd2.Value;
				curBN.Edit(curobj);
				CommonDialog.Show("密码修改成功!");
			}
		}
	}
}
