/*
 * Shows a paged grid of HousehezuBN records for the signed-in member's ID under the individual
 * member type. The member ID moves from session into Hidden1, and the grid's DataBinding handler
 * reads it from there. Paging parameters travel in txtParamstr between round trips.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// hezulist 的摘要说明。
	/// </summary>
	public class hezulist : Solrizo.Common.CommonBasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the response by default, so a missing session never reaches
			// the ToString call below.
			if(Session["Geren.ID"]==null)
				Response.Redirect("nologin.aspx");			
			Hidden1.Value=Session["Geren.ID"].ToString();
			if (!Page.IsPostBack)
			{
				ParamValue=UnPack();

				//	设置主键参数向前台传
				txtParamstr.Text = PackPart(ParamValue);

				string vPageNoStr = GetValue("pageno");
				// The stored page number is one-based, so "3" becomes index 2.
				if (vPageNoStr != null)
					dgdList.CurrentPageIndex = Convert.ToInt32(vPageNoStr)-1;
				
				//	绑定数据
				dgdList.DataBind();
			}
			else
			{
				// Postbacks restore parameters from the text box, so they survive paging.
				ParamValue=UnPackPart(txtParamstr.Text);
			}
		}

		protected override void OnInit(System.EventArgs e)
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

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.HousehezuBN hHousehezuBN=new Solrizo.DravoLia.Business.HousehezuBN(this.Page);
			hHousehezuBN.Querymemsid(Convert.ToInt32(Hidden1.Value));
			hHousehezuBN.Querymemtype("个人");
						
			System.Data.DataTable hDt = hHousehezuBN.GetList();
			
			//	设置分页信息，含页数，按钮信息
			SetPage(dgdList,hDt);
			//	为了返回本页
			AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			
			//	重新装载参数
			txtParamstr.Text = PackPart(ParamValue);			
		}
		/// <summary>
		/// Rebinding fires dgdList_DataBinding, which reloads the rows and records the new page.
		/// </summary>
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}
	}
}
