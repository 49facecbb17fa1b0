/*
 * Shows house-sell records in a paged grid and deletes the checked rows. On first load, page
 * parameters are unpacked and saved in txtParamstr, the saved page number is restored, and the
 * grid is bound. On postbacks the parameters are read back from that text box. Binding fetches the
 * list, pages it, and stores the current page.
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
using Solrizo.Common;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;


namespace Solrizo.DravoLia.Web.manage._2manage
{
	/// <summary>
	/// selllist 的摘要说明。
	/// </summary>
	public class selllist : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		
			if (!Page.IsPostBack)
			{	
				Button1.Attributes["onclick"]="return deleteit(this.form)";
				ParamValue = UnPack();
				txtParamstr.Text = PackPart(ParamValue);
				String pagenoStr = GetValue("pageno");
				// pageno is 1-based, so "3" selects index 2.
				if (pagenoStr != null) dgdList.CurrentPageIndex = Convert.ToInt32(pagenoStr)-1;	
				dgdList.DataBind();
			}
			else
			{
				ParamValue = UnPackPart(txtParamstr.Text); 
			}
		}
		protected override void OnInit(EventArgs e)
		{
			// Set before base.OnInit so the code is in place when base initialisation runs.
			this.Code = "001003"; //权限编号
			InitializeComponent();
			base.OnInit(e);
		}

		#region Web 窗体设计器生成的代码
		
		private void InitializeComponent()
		{    

			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			HousesellBN housesellbn = new HousesellBN(this.Page);
			DataTable dtbl = housesellbn.GetList();
			CommonBasePage.SetPage(this.dgdList,dtbl);
			AddValue("pageno",Convert.ToString(this.dgdList.CurrentPageIndex+1));
			this.txtParamstr.Text = PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			// Rebinding loads the rows for the new page.
			dgdList.DataBind();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string []ids = DataGridUtils.getID(dgdList);
 
			if(ids != null )
			{
				int k=0;
				HousesellBN bn = new HousesellBN(this.Page);

				for(int i=0;i<ids.Length;i++)
				{				
					bool f = false;
					f = bn.Delete(Convert.ToInt32(ids[i]));
					// Only deletes that return true are counted, so k can be less than ids.Length.
					if (f) k++;
				}
				bn.Dispose();
				// Reports the count, then reloads the page so the grid shows the remaining rows.
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了" +k.ToString().Trim() + "条信息');window.location='selllist.aspx';</script>");	
			}
		}

	}
}
