/*
 * Lists the forum sections that BBSList returns for the argument "0" and lets the admin add a new
 * one. When the session has adminj, Page_Load runs the D10 rights check and binds the grid.
 * Button1_Click requires a name, a description and an order number. It adds the section through
 * AddBBS, swaps TABLE1 for TABLE2 on a result of 1, and redirects to index.aspx otherwise.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class admin_bbs_main : parentpage
	{
		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.TextBox content;
		protected System.Web.UI.WebControls.TextBox order;
		public BbsBN.AboutBBS recordlist = new BbsBN.AboutBBS();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["adminj"]!=null)
			{
				BbsBN.AboutCheck PowerCheck=new BbsBN.AboutCheck("D10",Session["admincheck"].ToString(),Session["adminj"].ToString(),Session["adminchannel"].ToString(),Session["adminpower"].ToString(),Session.SessionID.ToString());				
			}
			// The grid is bound in Load, which runs before the click handler on a postback. A
			// section added by the click therefore appears only on a later request.
			DataSet ds = recordlist.BBSList("bbsforum","0"); 
			DataGridAdmin.DataSource = ds.Tables["bbsforum"]; 
			DataGridAdmin.DataBind();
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// All three fields must be non-blank after trimming. Response.End stops the request
			// right after the alert.
			if(title.Text.Trim().Length==0 || content.Text.Trim().Length==0 || order.Text.Trim().Length==0)
			{
				Response.Write("<script>alert('名称/简介/序号都不允许为空!');history.back();</script>");
				Response.End();
			}
			// order must parse as an integer, or Convert throws. The last argument is 0, the same
			// value passed as "0" when listing in Page_Load.
			int add=recordlist.AddBBS(title.Text.Trim(),content.Text.Trim(),Convert.ToInt32(order.Text.Trim()),0);
            if(add==1)
			{
                TABLE1.Visible=false;
                TABLE2.Visible=true;
			}
			else
				Response.Redirect ("index.aspx");
		}
	}
}
