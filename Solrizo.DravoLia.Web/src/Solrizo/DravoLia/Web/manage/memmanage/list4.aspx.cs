/*
 * Displays member company records of kind "4" in a paged grid and lets the operator delete,
 * approve (state 1) or stop (state 0) the selected rows. All rebinds of dgdList pass through
 * dgdList_DataBinding, which fetches rows filtered by the status in txCondition, stores the
 * 1-based page number in ParamValue and repacks ParamValue into txtParamstr. Page_Load takes
 * ParamValue from the request the first time and from txtParamstr on postback, so the page number
 * survives round trips. Every button handler finishes with an alert of a count and a reload of
 * list4.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Solrizo.Common;
using Solrizo.Utils;

namespace Solrizo.DravoLia.Web.manage.memmanage
{
	public class list4 : Solrizo.DravoLia.BaseClass.BasePage
	{
		/// <summary>
		/// Keeps the packed ParamValue across postbacks; Page_Load reads it back through
		/// UnPackPart.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.Button Button1;
		protected Solrizo.Common.DataGridTable dgdList;
		/// <summary>
		/// Status filter copied from DropDownList1; left empty, no status filter applies.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txCondition;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		// 在此处放置用户代码以初始化页面
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				// Returning the client-side deleteit result means a false answer cancels the
				// submit and Button1_Click does not run.
				this.Button1.Attributes["onclick"]="return deleteit(this.form)";

				this.ParamValue = this.UnPack();
				this.txtParamstr.Text = this.PackPart(this.ParamValue);

				string s = this.GetValue("pageno");
				if(s != null)
				{
					// pageno counts from 1 and CurrentPageIndex from 0, so pageno "1" means index
					// 0; text that is not a number makes Convert.ToInt32 throw.
					this.dgdList.CurrentPageIndex = Convert.ToInt32(s) - 1;
				}


				// Binding raises DataBinding, where dgdList_DataBinding runs the query.
				this.dgdList.DataBind();

            
			}
			else
			{
				// On postback ParamValue is rebuilt from the hidden text rather than the request,
				// so it keeps the page number saved by the last bind.
				this.ParamValue = this.UnPackPart(this.txtParamstr.Text);
			}
		}
		

		protected override void OnInit(EventArgs e) 
		{
			// Assigned before base.OnInit, so the base page has this value during its
			// initialization.
			this.Code="001005";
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
            this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
            this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
            this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.MembercompanyBN mc= new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
			DataTable ht = new System.Data.DataTable();
			if(txCondition.Text!="")
			{
			  // A filter that is not an integer makes Convert.ToInt32 throw and the grid stays
			  // unbound.
			  mc.Querystate(Convert.ToInt32(txCondition.Text));
			  ht=mc.GetMemberInfo("4",txCondition.Text);
			}
			else
			{		
			  // An empty filter returns all rows of kind "4".
			  ht=mc.GetMemberInfo("4","");
			}
			CommonBasePage.SetPage(this.dgdList, ht);
			// Stores the shown page 1-based, e.g. index 2 becomes "3", for Page_Load to turn back
			// into an index after a reload.
			this.AddValue("pageno",Convert.ToString(this.dgdList.CurrentPageIndex + 1));


			// Packing after AddValue is what carries the new page number in the posted field.
			this.txtParamstr.Text=this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Setting the index first makes the rebind fetch the requested page.
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			this.dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header, footer and pager items report ItemIndex -1 and are skipped; only data rows
			// change.
			if(e.Item.ItemIndex>-1)
			{
				string str="";
				// Column 6 holds the numeric state; a non-integer value makes this throw.
				int x=Convert.ToInt32(e.Item.Cells[6].Text);
				switch(x)
				{
					case 0:
						str="无效";
						break;
					case 1:
						str="有效";
						break;
					case 2:
						str="停用";
						break;
				}
				// States 0, 1 and 2 get display labels; any other state leaves the cell empty.
				e.Item.Cells[6].Text=str;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A null result means no delete is attempted and no alert is shown.
			string[] deleteids =  DataGridUtils.getID(dgdList);
			if (deleteids != null)
			{
				int num = 0;
				Solrizo.DravoLia.Business.MembercompanyBN membind = new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				Solrizo.DravoLia.Business.CompanyfdcBN companyfdcbn = new Solrizo.DravoLia.Business.CompanyfdcBN(this.Page);
				for(int i = 0; i < deleteids.Length; i++)
				{
					bool flag = false;
					flag = membind.Delete(Convert.ToInt32(deleteids[i]));
					// The related record for the same id is deleted regardless of the member
					// delete result; only successful member deletes add to num.
					companyfdcbn.DeleteByParam2(deleteids[i]);
					if (flag)
						num++;
				}
				membind.Dispose();
				// Alerts the count of successful deletes, then reloads list4.aspx as a new request
				// with fresh data.
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了" + num.ToString().Trim() + "条信息');window.location='list4.aspx';</script>");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			string[] editids = Solrizo.Utils.DataGridUtils.getID(dgdList);
			if (editids != null)
			{
				int num = 0;
				Solrizo.DravoLia.Business.MembercompanyBN operatebn = new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				for(int i = 0; i < editids.Length; i++)
				{
					Solrizo.DravoLia.Structure.MembercompanyDT dt = operatebn.Get(Convert.ToInt32(editids[i]));
					bool flag = false;
					// Approving writes state 1; num counts only rows where Edit succeeded.
					dt.state=1;
					flag = operatebn.Edit(dt);
					if(flag)
						num++;
				}
				operatebn.Dispose();
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共审核了" + num.ToString().Trim() + "条信息');window.location='list4.aspx';</script>");
			}
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			string[] editids = Solrizo.Utils.DataGridUtils.getID(dgdList);
			if (editids != null)
			{
				int num = 0;
				Solrizo.DravoLia.Business.MembercompanyBN operatebn = new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
				for(int i = 0; i < editids.Length; i++)
				{
					Solrizo.DravoLia.Structure.MembercompanyDT dt = operatebn.Get(Convert.ToInt32(editids[i]));
					bool flag = false;
					// Stopping writes state 0; the alert counts only rows whose Edit returned
					// true.
					dt.state=0;
					flag = operatebn.Edit(dt);
					if(flag)
						num++;
				}
				operatebn.Dispose();
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共停止了" + num.ToString().Trim() + "条信息');window.location='list4.aspx';</script>");
			}
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Putting the selected value in txCondition filters the rebind by it; an empty value
			// lists every state.
			this.txCondition.Text=DropDownList1.SelectedValue;
			this.dgdList.DataBind();
		}
	}
}
