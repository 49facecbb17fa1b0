/*
 * Shows one of five error tables, chosen by the errorid query parameter. OnInit runs
 * InitializeComponent before base.OnInit so that Page_Load is subscribed to Load. Page_Load then
 * compares errorid with the strings "1" to "5" and makes the matching table visible.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BbsNet.AboutWeb
{
	public class errorinfor : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.WebControls.HyperLink HyperLink3;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.HyperLink Hyperlink4;
		protected System.Web.UI.HtmlControls.HtmlTable Table4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.HyperLink Hyperlink5;
		protected System.Web.UI.HtmlControls.HtmlTable Table5;
		protected System.Web.UI.WebControls.HyperLink HyperLink6;
		protected System.Web.UI.WebControls.Label Label1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Each test is independent, so one table is shown when errorid is 1 to 5, and any
			// other value, such as 6 or an empty string, leaves all five tables as declared;
			// errorid is expected to be present in the query string.
			if (Request.QueryString["errorid"].ToString()=="1")
				Table1.Visible=true;
			if (Request.QueryString["errorid"].ToString()=="2")
				Table2.Visible=true;
			if (Request.QueryString["errorid"].ToString()=="3")
				Table3.Visible=true;
			if (Request.QueryString["errorid"].ToString()=="4")
				Table4.Visible=true;
			if (Request.QueryString["errorid"].ToString()=="5")
				Table5.Visible=true;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
