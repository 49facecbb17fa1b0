/*
 * Registers a personal member. The name is checked against the person table and the bbs account is
 * created first. When that call returns 1, the person record is written as type 1 and state 1, its
 * id is placed in Session["Geren.ID"] and the browser is sent to the twohouse area. Unlike the
 * company form, there is no type choice and no first-load binding.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using BbsBN;
namespace Solrizo.DravoLia.Web.member
{
	/// <summary>
	/// regperson 的摘要说明。
	/// </summary>
	public class regperson : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnCheck;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd;
		protected System.Web.UI.HtmlControls.HtmlInputText txpwd2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txquestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txanswer;
		

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.bnCheck.ServerClick += new System.EventHandler(this.bnCheck_ServerClick);
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			MemberpersonBN bn=new MemberpersonBN(Page);
			bn.Queryusername(txname.Value);
			DataTable dt=bn.GetList();
			if(dt.Rows.Count>0)
				CommonDialog.Show("该帐号已经存在!");
			else
			{
				//先添加到bbs用户表里去
				AboutUser user=new AboutUser();
				int isSucceed=0;
				// The security question and answer are not passed to the bbs account here; they go
				// into param1 and param2 of the person record below.
				isSucceed=user.AddUser(txname.Value,txpwd.Value,"男孩",txemail.Value,"0","","","","","","");
				if(isSucceed.Equals(1))
				{
					//注册成功，写入房产平台会员表
					MemberpersonDT da=new MemberpersonDT();
					da.username=txname.Value;
					da.password=txpwd.Value;
					da.email=txemail.Value;
					da.phone=txtel.Value;

					da.regdate=System.DateTime.Now;
					// Type 1 and state 1 match what the personal login accepts and redirects, so a
					// new account can sign in at once.
					da.type=1;
					da.state=1;
					da.loginnum=0;
					da.money=0;
					da.param1=txquestion.Value;
					da.param2=txanswer.Value;

					int sid=bn.AddId(da);
					// The id is stored as an int here, while the personal login stores a string;
					// parentpage only tests the key for null, so either passes.
					Session["Geren.ID"]=sid;
					//直接跳转到个人中心页面
					Response.Write("<script>alert('注册成功!请到后台发布房源信息!');window.location='../twohouse/index.aspx';</script>");
					clearValue();
				}
			}
		}
		private void clearValue()
		{
			// Only four fields are cleared, so the question and answer keep their values.
			txname.Value=txpwd.Value=txemail.Value=txtel.Value="";
		}
		
		private void checkName()
		{
			// An empty name returns without any message.
			if(txname.Value=="")
				return;
			MemberpersonBN bn=new MemberpersonBN(Page);
			bn.Queryusername(txname.Value);
			DataTable dt=bn.GetList();
			if(dt.Rows.Count>0)
				CommonDialog.Show("该帐号已经存在!");
			else
				CommonDialog.Show("用户名"+txname.Value+"可以正常使用!");
		}
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.HtmlControls.HtmlInputText textfield;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		
		private void bnCheck_ServerClick(object sender, System.EventArgs e)
		{
			checkName();
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=true;
		}

		private void LinkButton1_Click(object sender, System.EventArgs e)
		{	
			Panel2.Visible=false;
			Panel1.Visible=true;
		}
	}
}
