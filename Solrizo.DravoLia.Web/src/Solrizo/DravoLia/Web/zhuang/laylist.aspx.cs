/*
 * Lists the logged-in company's jiazhuang entries in a paged grid. Paging state lives in a packed
 * parameter string: on the first load it comes from UnPack and is copied to txtParamstr, and on
 * postback it is restored from txtParamstr. Each DataBind reloads rows through JiazhuangBN,
 * filtered by session Company.ID, and writes the current page number back into the parameters. In
 * each data row, the third column's type ID is replaced by its name from jiazhuangtype.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.Web;
	using System.Data;
	using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Solrizo.DravoLia.BaseClass;
    using Solrizo.DravoLia.Business;
		


	/// <summary>
	///		laylist 的摘要说明。
	/// </summary>
	public class laylist : Solrizo.Common.CommonBasePage
	{
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.TextBox txtParamstr;

		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if( !this.Page.IsPostBack )
			{
				this.ParamValue = this.UnPack();	
				this.txtParamstr.Text = this.PackPart(this.ParamValue);

				// pageno is 1-based in the parameters and 0-based in the grid, so pageno=3 selects
				// index 2.
				string strPageIndex = this.GetValue("pageno");
				if( strPageIndex != null )
					this.dgdList.CurrentPageIndex = Convert.ToInt32(strPageIndex) - 1;
                this.dgdList.DataBind();
			}
			else
				this.ParamValue = this.UnPackPart(this.txtParamstr.Text);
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
			this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			JiazhuangBN zbn=new JiazhuangBN(this.Page);
			zbn.Querycompanysid(Convert.ToInt32(this.Session["Company.ID"]));

			DataTable dt=zbn.GetList();
			
			Solrizo.Common.CommonBasePage.SetPage(this.dgdList,dt);

			// Stores the page as 1-based again, so index 2 becomes "3", and repacks it so the next
			// postback restores it.
			this.AddValue("pageno", Convert.ToString(this.dgdList.CurrentPageIndex+1));
			this.txtParamstr.Text = this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source,
													 System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Rebinding fires dgdList_DataBinding, which reloads the rows and saves the new page
			// number.
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			this.dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header, footer and pager items, so only data rows are
			// translated.
			if(e.Item.ItemIndex>-1)
			{
				string s=e.Item.Cells[2].Text;
				int typeSid;
				// Cell text that is not an integer, or an ID with no matching type row, is left as
				// shown; one query runs for each data row.
				if(int.TryParse(s,out typeSid))
				{
					string strSql="select * from jiazhuangtype where sid="+typeSid+"";
					DataTable dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,strSql).Tables[0];
					if(dt.Rows.Count>0)
					{
						e.Item.Cells[2].Text=dt.Rows[0]["typename"].ToString();
					}
				}


			}
		}
	

		


	}
}
