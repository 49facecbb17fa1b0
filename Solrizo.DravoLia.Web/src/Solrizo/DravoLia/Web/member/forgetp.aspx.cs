/*
 * Recovers a personal member's password through MemberpersonBN, in the same two steps as the
 * company page. A lookup by name alone tells an unknown account apart from a wrong reply. A second
 * lookup then needs the name, question and answer to match before the row's password is copied
 * into pwd.
 */
namespace Solrizo.DravoLia.Web.member
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	public class forgetp : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txquestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txanswer;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		/// <summary>
		/// Stays empty unless the second lookup finds a row.
		/// </summary>
		public string pwd="";

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent wires the Load and ServerClick handlers; without it neither
		/// Page_Load nor bnSubmit_ServerClick would run.
		/// </summary>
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
			DataTable dt = member.GetList();
			if(dt.Rows.Count<=0)
				CommonDialog.Show("该帐号尚未注册!");
			else
			{
				member=new MemberpersonBN(this.Page);
				// Here the question is compared with the param1 column and the answer with param2,
				// rather than with question and answer columns as on the company page.
				member.Filter =" username='"+this.txname.Value.Replace("'","''")+"' and param1='"+this.txquestion.Value.Replace("'","''")+"' and param2='"+this.txanswer.Value.Replace("'","''")+"'"; 
				DataTable dtt = new DataTable();
				dtt=member.GetList(); 
				if(dtt.Rows.Count>0)
					this.pwd =dtt.Rows[0]["password"].ToString();
				else
				{
					CommonDialog.Show("密码取回失败!");
					this.pwd="";
				} 
			}
		}
	}
}
