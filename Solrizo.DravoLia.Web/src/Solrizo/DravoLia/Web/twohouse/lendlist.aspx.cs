/*
 * Lists the logged-in individual member's rental listings in a paged grid. Page_Load sends users
 * without Session["Geren.ID"] to nologin.aspx and copies the id into Hidden1. On the first load it
 * unpacks the page parameters, keeps them packed in txtParamstr and restores the page number. On
 * postbacks it reads the parameters back from txtParamstr. Each grid bind queries the member's
 * rows, stores the current page as "pageno" and repacks the parameters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.Common;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// lendlist 的摘要说明。
	/// </summary>
	public class lendlist : Solrizo.Common.CommonBasePage
	{		
		protected TextBox txtParamstr;
		protected DataGridTable dgdList;
		protected HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (this.Session["Geren.ID"]==null)
				Response.Redirect("nologin.aspx");
			this.Hidden1.Value=this.Session["Geren.ID"].ToString();

			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack) 
			{
				this.ParamValue = this.UnPack();
				txtParamstr.Text=this.PackPart(this.ParamValue);
				string pageno = this.GetValue("pageno");//获得页码
				// pageno is 1-based and the grid index is 0-based, so "3" selects index 2.
				if (pageno!=null) dgdList.CurrentPageIndex = Convert.ToInt32(pageno) - 1;
				
				dgdList.DataBind();
			}
			else
				this.ParamValue =this.UnPackPart(txtParamstr.Text);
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
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			HouselendBN bn=new HouselendBN(this.Page);
			bn.Querymemsid(Convert.ToInt32(this.Hidden1.Value));
			bn.Querymemtype("个人");
			System.Data.DataTable dt=bn.GetList();

			CommonBasePage.SetPage(this.dgdList,dt);
			// Stores the page 1-based again, so index 2 is saved as "3" and survives in the packed
			// string.
			this.AddValue("pageno",Convert.ToString(this.dgdList.CurrentPageIndex + 1));
			this.txtParamstr.Text = this.PackPart(this.ParamValue);
		}

		/// <summary>
		/// Rebinding reruns dgdList_DataBinding, which queries again and records the new page
		/// number.
		/// </summary>
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}
	}
}
