/*
 * Shows member company records fetched with the argument "7" in a paged grid, with an optional
 * state filter and bulk actions on the picked rows: delete, set state to 1, or set state to 0. The
 * first request restores the page number from the parameters and binds. Postbacks restore
 * ParamValue from txtParamstr, which every bind repacks after adding "pageno". After each action
 * an alert shows how many rows succeeded, and list7.aspx is reloaded.
 */
namespace Solrizo.DravoLia.Web.manage.memmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	///	<summary>
	///	Web.manage.memmanage.list7 的摘要说明。
	///	</summary>
	public class list7 : Solrizo.DravoLia.BaseClass.BasePage
	{
		/// <summary>
		/// Packed parameter string; it is the only place ParamValue is rebuilt from on postback.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		/// <summary>
		/// Empty string disables filtering; any other text must parse as an integer.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txCondition;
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
			this.DropDownList1.SelectedIndexChanged+=new EventHandler(DropDownList1_SelectedIndexChanged);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				// A false return from the client-side deleteit cancels the delete postback.
				Button1.Attributes["onclick"]="return deleteit(this.form)";				
				// The unpacked parameters are written into txtParamstr at once, so later postbacks
				// can restore them.
				ParamValue=UnPack();
				txtParamstr.Text=PackPart(ParamValue);
				
				// pageno is 1-based, so "2" becomes index 1.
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
			Solrizo.DravoLia.Business.MembercompanyBN code=new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
			DataTable dt=new DataTable();
			// A filter such as "2" calls Querystate(2) before GetMemberInfo("7","2").
			if(this.txCondition.Text != "")
			{
				code.Querystate(Convert.ToInt32(this.txCondition.Text));
				dt=code.GetMemberInfo("7",this.txCondition.Text);
			}
			else
				dt=code.GetMemberInfo("7","");
			// After binding, the 1-based page is saved under "pageno" and the parameters are
			// repacked.
			Solrizo.Common.CommonBasePage.SetPage(dgdList,dt);
			this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text=PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source,DataGridPageChangedEventArgs e)
		{
			// The grid does not move pages by itself; the new index must be set before rebinding.
			this.dgdList.CurrentPageIndex=e.NewPageIndex;
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only data rows have ItemIndex of 0 or more.
			if(e.Item.ItemIndex>-1)
			{
				string state="";
				// Maps state 0, 1 and 2 in column 6 to their labels; any other number blanks the
				// cell.
				switch(Convert.ToInt32(e.Item.Cells[6].Text))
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
				e.Item.Cells[6].Text=state;
			}
		}


		private void Button1_Click(object sender, System.EventArgs e)
		{
			// getID yields the picked row ids; on null the handler does nothing.
			string[] ids=Solrizo.Utils.DataGridUtils.getID(this.dgdList);
			if(ids!=null)
			{
				int count=0;
				Solrizo.DravoLia.Business.MembercompanyBN code=new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				Solrizo.DravoLia.Business.CompanyfdcBN bll=new Solrizo.DravoLia.Business.CompanyfdcBN(this.Page);
				for(int i=0;i<ids.Length;i++)
				{
					bool result=false;
					// The count grows only when the member company delete returns true;
					// DeleteByParam2 runs for every id.
					result=code.Delete(Convert.ToInt32(ids[i]));	
					bll.DeleteByParam2(ids[i]);
					if(result)
						count++;
				}
				code.Dispose();
				// Reloading list7.aspx starts a fresh request, so the grid is rebound from the
				// first-load path.
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了"+count.ToString().Trim()+"条信息');window.location='list7.aspx';</script>");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			string[] ids=Solrizo.Utils.DataGridUtils.getID(this.dgdList);
			if(ids!=null)
			{
				int count=0;
				Solrizo.DravoLia.Business.MembercompanyBN code=new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				for(int i=0;i<ids.Length;i++)
				{
					// Read, set state 1, write back; a false Edit result is not counted.
					Solrizo.DravoLia.Structure.MembercompanyDT model=code.Get(Convert.ToInt32(ids[i]));
					bool result=false;
					model.state=1;
					result=code.Edit(model);
					if(result)
						count++;
				}
				code.Dispose();
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共审核了"+count.ToString().Trim()+"条信息');window.location='list7.aspx';</script>");
			}	
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			string[] ids=Solrizo.Utils.DataGridUtils.getID(this.dgdList);
			if(ids!=null)
			{
				int count=0;
				Solrizo.DravoLia.Business.MembercompanyBN code=new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				for(int i=0;i<ids.Length;i++)
				{
					Solrizo.DravoLia.Structure.MembercompanyDT model=code.Get(Convert.ToInt32(ids[i]));
					bool result=false;
					// State 0 is the value ItemDataBound shows as "无效".
					model.state=0;
					result=code.Edit(model);
					if(result)
						count++;
				}
				code.Dispose();
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共停止了"+count.ToString().Trim()+"条信息');window.location='list7.aspx';</script>");
			}	
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebinds with the new filter while keeping the current page index.
			this.txCondition.Text=this.DropDownList1.SelectedValue;
			this.dgdList.DataBind();	
		}

	}
}
