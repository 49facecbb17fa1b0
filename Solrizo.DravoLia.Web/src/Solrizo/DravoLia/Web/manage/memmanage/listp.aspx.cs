/*
 * Shows member person records from GetList in a paged grid and deletes the picked rows. It has no
 * filter. The first request restores the page number from the parameters and binds. Postbacks
 * rebuild ParamValue from txtParamstr, which each bind repacks after adding the 1-based "pageno".
 */
namespace Solrizo.DravoLia.Web.manage.memmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	///	<summary>
	///	listp 的摘要说明。
	///	</summary>
	public class listp : Solrizo.DravoLia.BaseClass.BasePage
	{
		/// <summary>
		/// Carries the packed parameters between requests.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.Button Button1;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.Code="001005" ;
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
			this.dgdList.DataBinding+=new EventHandler(dgdList_DataBinding);
			this.dgdList.PageIndexChanged+=new DataGridPageChangedEventHandler(dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound+=new DataGridItemEventHandler(dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				// The client-side deleteit must return true for the delete postback to be sent.
				Button1.Attributes["onclick"]="return deleteit(this.form)";				
				ParamValue=UnPack();
				txtParamstr.Text=PackPart(ParamValue);
				
				// pageno is 1-based, so "4" selects index 3.
				string pageno=GetValue("pageno");
				if(pageno!=null)
					this.dgdList.CurrentPageIndex=Convert.ToInt32(pageno)-1;
			
				dgdList.DataBind();
			}
			else
				ParamValue=UnPackPart(txtParamstr.Text);
		}

		private void dgdList_DataBinding(object sender,EventArgs e)
		{
			Solrizo.DravoLia.Business.MemberpersonBN code=new Solrizo.DravoLia.Business.MemberpersonBN(this.Page);
			DataTable dt=code.GetList();
			// The 1-based page is recorded after binding so a later reload can return to it.
			Solrizo.Common.CommonBasePage.SetPage(dgdList,dt);
			this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text=PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source,DataGridPageChangedEventArgs e)
		{
			// The grid needs its index set and a rebind to change page.
			this.dgdList.CurrentPageIndex=e.NewPageIndex;
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if(e.Item.ItemIndex>-1)
			{
				string state="";
				// Here the state is in column 5; 0, 1 and 2 become labels, and other values blank
				// the cell.
				switch(Convert.ToInt32(e.Item.Cells[5].Text))
				{
					case 0:
						state="无效";
						break;
					case 1:
						state="有效";
						break;
					case 2:
						state="停用";
						break;
				}
				e.Item.Cells[5].Text=state;
			}
		}


		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Ids of the picked rows; on null nothing is deleted.
			string[] ids=Solrizo.Utils.DataGridUtils.getID(this.dgdList);
			if(ids!=null)
			{
				int count=0;
				Solrizo.DravoLia.Business.MemberpersonBN code=new Solrizo.DravoLia.Business.MemberpersonBN(this.Page);
				for(int i=0;i<ids.Length;i++)
				{
					bool result=false;
					result=code.Delete(Convert.ToInt32(ids[i]));	
					if(result)
						count++;
				}
				code.Dispose();
				// Alerts how many deletes returned true, then reloads listp.aspx.
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了"+count.ToString().Trim()+"条信息');window.location='listp.aspx';</script>");
			}
		}

	}
}
