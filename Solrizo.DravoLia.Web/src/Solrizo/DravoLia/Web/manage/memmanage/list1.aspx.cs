/*
 * Lists member companies in a paged grid and lets an administrator filter them by state, delete
 * them, or set their state in bulk. Paging and other parameters live in ParamValue, which is
 * packed into txtParamstr so that a postback can rebuild it. The grid's DataBinding handler runs
 * the actual query and records the current page as pageno. Each bulk button takes the ticked row
 * ids from the grid, acts on them one by one, then shows a count and reloads list1.aspx.
 */
namespace Solrizo.DravoLia.Web.manage.memmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.Common;
	using Solrizo.Utils;
	
	public class list1 : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.Button Button1;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;

		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox txCondition;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{			
				Button1.Attributes["onclick"]="return deleteit(this.form)";
				
				// On first load the parameters come from the request; pageno is one-based, so
				// pageno 3 selects index 2. On a postback they are rebuilt from the packed text
				// instead.
				this.ParamValue=this.UnPack();
				txtParamstr.Text=this.PackPart(this.ParamValue);

				string ss=this.GetValue("pageno");
				if(ss!=null)
					dgdList.CurrentPageIndex=Convert.ToInt32(ss)-1;			
				dgdList.DataBind();
			}
			else
				this.ParamValue=this.UnPackPart(txtParamstr.Text);	
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			base.Code = "001005";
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			MembercompanyBN bll=new MembercompanyBN(this.Page);
			DataTable dt=new DataTable(); 
			if(this.txCondition.Text!="")
			{
				// Convert.ToInt32 throws a FormatException if the condition text is not an
				// integer.
				bll.Querystate(Convert.ToInt32(this.txCondition.Text));
				dt=bll.GetMemberInfo("1",txCondition.Text);
			}
			else				
				dt=bll.GetMemberInfo("1","");
			CommonBasePage.SetPage(dgdList,dt);
			// Saves the one-based page back into the parameters and repacks them, so the next
			// postback returns to this page.
			this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			this.txtParamstr.Text=this.PackPart(this.ParamValue);
		}
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			// DataBind raises DataBinding, which re-queries with the current filter before the new
			// page is shown.
			dgdList.DataBind();		
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string[] userIDList=DataGridUtils.getID(dgdList);
			// A null id list means no action, no alert and no reload.
			if(userIDList!=null)
			{
				int count=0;
				MembercompanyBN companyManager=new MembercompanyBN(this.Page);
				CompanyfdcBN marketManager=new CompanyfdcBN(this.Page);
				for(int i=0;i<userIDList.Length;i++)
				{
					bool boo=false;
					boo=companyManager.Delete(Convert.ToInt32(userIDList[i]));
					// Related records are removed for every id, whether or not the company delete
					// succeeded; count covers only the successful company deletes.
					marketManager.DeleteByParam2(userIDList[i]);
					if(boo) count++;
				}
				companyManager.Dispose();
				this.RegisterStartupScript("","<script language=javascript>alert('共删除了" + count.ToString().Trim() + "条信息');window.location='list1.aspx';</script>");
			}
		}

		private void dgdList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header and footer rows, so only data rows are relabelled.
			if(e.Item.ItemIndex>-1)
			{
				string zt="";
				// Column 6 holds the numeric state; 0, 1 and 2 become their labels, and any other
				// number leaves the cell empty.
				switch(Convert.ToInt32(e.Item.Cells[6].Text))
				{
					case 0:
						zt="无效";
						break;
					case 1:
						zt="有效";
						break;
					case 2:
						zt="停用";
						break;
				}
				e.Item.Cells[6].Text=zt;
			}		
		}
		
		private void Button2_Click(object sender, System.EventArgs e)
		{
			string[] userIDList=DataGridUtils.getID(dgdList);
			if(userIDList!=null)
			{
				int count=0;
				MembercompanyBN companyManager=new MembercompanyBN(this.Page);
				for(int i=0;i<userIDList.Length;i++)
				{
					MembercompanyDT userInfo=companyManager.Get(Convert.ToInt32(userIDList[i]));
					bool boo=false;
					// State 1 is the value the grid shows as 有效; count includes only rows whose
					// Edit returned true.
					userInfo.state=1;
					boo=companyManager.Edit(userInfo);
					if(boo) count++;
				}
				companyManager.Dispose();
				this.RegisterStartupScript("","<script language=javascript>alert('共审核了" + count.ToString().Trim() + "条信息');window.location='list1.aspx';</script>");
			}
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			string[] userIDList=DataGridUtils.getID(dgdList);
			if(userIDList!=null)
			{
				int count=0;
				MembercompanyBN companyManager=new MembercompanyBN(this.Page);
				for(int i=0;i<userIDList.Length;i++)
				{
					MembercompanyDT userInfo=companyManager.Get(Convert.ToInt32(userIDList[i]));
					bool boo=false;
					// State 0 is the value the grid shows as 无效.
					userInfo.state=0;
					boo=companyManager.Edit(userInfo);
					if(boo) count++;
				}
				companyManager.Dispose();
				this.RegisterStartupScript("","<script language=javascript>alert('共停止了" + count.ToString().Trim() + "条信息');window.location='list1.aspx';</script>");
			}		
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected value becomes the filter in txCondition, which the DataBinding handler
			// reads on this binding and on later ones, such as page changes.
			txCondition.Text=DropDownList1.SelectedValue;
			dgdList.DataBind();
		}
	}
}
