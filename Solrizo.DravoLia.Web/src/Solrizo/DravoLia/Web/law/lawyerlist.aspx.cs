/*
 * Shows a paged grid of the lawyer list to visitors with a firm ID in session. The page position
 * is kept as a one-based "pageno" value in a packed parameter string held in txtParamstr. The
 * first request can open at a given page, and postbacks restore the parameters from that text box.
 */
#region 相关命名空间
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
#endregion

namespace Solrizo.DravoLia.Web.law
{
	/// <summary>
	/// lawyerlist 的摘要说明。
	/// </summary>
	public class lawyerlist : Solrizo.Common.CommonBasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the response by default, so the session read below only runs
			// when a firm ID is present.
			if(this.Session["Law.ID"]==null)
				Response.Redirect("nologin.aspx");
			this.Hidden1.Value=this.Session["Law.ID"].ToString();
			if(!this.Page.IsPostBack)
			{
				this.ParamValue = this.UnPack();
				this.txtParamstr.Text = this.PackPart(this.ParamValue);
				string pageNo=this.GetValue("pageno");
				if(pageNo != null)
					this.dgdList.CurrentPageIndex = Convert.ToInt32(pageNo) - 1;

				this.dgdList.DataBind();
			}
			else
				this.ParamValue = this.UnPackPart(this.txtParamstr.Text);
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
			this.Load += new System.EventHandler(this.Page_Load);
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);  
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			LawyerBN curBN=new LawyerBN(this.Page);

			DataTable dt=curBN.GetList();
			CommonBasePage.SetPage(this.dgdList , dt);//设置属性并绑定 	
			// The index is stored back as one-based, so index 0 becomes "1", and the string is
			// repacked so later postbacks keep the current page.
			this.AddValue("pageno", Convert.ToString(this.dgdList.CurrentPageIndex + 1));
			this.txtParamstr.Text = this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Changing the page only updates the index; rebinding raises DataBinding again, which
			// reloads the list and records the new page number.
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			this.dgdList.DataBind();
		}
	}
}
