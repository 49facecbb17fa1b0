/*
 * Shows the session member's "个人" house-wanted listings in a paged grid. Paging state travels in
 * ParamValue. On first load it is unpacked from the request, and its pageno value picks the
 * starting page. On postbacks it is restored from txtParamstr instead. Each bind reloads the list,
 * pages it through SetPage and writes the current page number back into the packed text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.Common;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	///		BuyList 的摘要说明。
	/// </summary>
	public class buylist : Solrizo.Common.CommonBasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with one argument ends the request, so the next line runs only
			// when a member is in session.
			if (Session["Geren.ID"] == null)
				Response.Redirect("nologin.aspx");

			Hidden1.Value = Session["Geren.ID"].ToString();

			
			if (!Page.IsPostBack)
			{
				ParamValue = UnPack();
				txtParamstr.Text = PackPart(ParamValue);

				String strPageno = GetValue("pageno");
				// pageno is one-based: "3" selects index 2.
				if (strPageno != null) dgdList.CurrentPageIndex = Convert.ToInt32(strPageno) - 1;
			
				dgdList.DataBind();
			}
			else ParamValue = UnPackPart(txtParamstr.Text);
			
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
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region dgdList

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			
			
			HousebuyBN njBN = new HousebuyBN(this.Page);
			njBN.Querymemsid(Convert.ToInt32(Hidden1.Value));
			njBN.Querymemtype("个人");
			DataTable dt = njBN.GetList();
			CommonBasePage.SetPage(dgdList, dt);
			
			// Stores the index plus one, so index 2 is saved as pageno "3", matching the read in
			// Page_Load.
			AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex + 1));
			txtParamstr.Text = PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The index is set before DataBind, so the binding handler loads the new page and
			// records its number.
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}

		#endregion dgdList
	}
}
