/*
 * Shows the forum log as a paged grid. When the session has adminj, Page_Load runs the D10 rights
 * check. It then sets the pager's RecordCount from SiteLogCount and binds the current page.
 * DataBindChannel asks SiteLog for only that page's rows of bbslog and writes the summary of
 * totals and current page. The PageChanged handler stores the new index and binds again.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class admin_bbs_log : parentpage
	{
		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		public BbsBN.AboutBBS recordlist = new BbsBN.AboutBBS();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["adminj"]!=null)
			{
				BbsBN.AboutCheck PowerCheck=new BbsBN.AboutCheck("D10",Session["admincheck"].ToString(),Session["adminj"].ToString(),Session["adminchannel"].ToString(),Session["adminpower"].ToString(),Session.SessionID.ToString());				
			}
			// RecordCount has to be set before DataBindChannel, because the summary reads
			// PageCount, which the pager derives from it.
			AspNetPager1.RecordCount = recordlist.SiteLogCount("bbslog"); 
			DataBindChannel();
		}
        #region 数据绑定
        public void DataBindChannel() 
        {
            DataSet ds = new DataSet(); 
            // The offset comes from a 1-based page index. For example, PageSize 15 on page 2 skips
            // 15 rows.
            int currentIndex = AspNetPager1.PageSize*(AspNetPager1.CurrentPageIndex-1); 
            int LinkCount=AspNetPager1.PageSize; 
            ds = recordlist.SiteLog("bbslog" ,currentIndex ,LinkCount);
            DataGridAdmin.DataSource = ds.Tables["bbslog"]; 
            DataGridAdmin.DataBind();
            AspNetPager1.CustomInfoText="记录总数：<b>"+AspNetPager1.RecordCount.ToString()+"</b>";
            AspNetPager1.CustomInfoText+=" 总页数：<b>"+AspNetPager1.PageCount.ToString()+"</b>";
            AspNetPager1.CustomInfoText+=" 当前页：<font color=\"red\"><b>"+AspNetPager1.CurrentPageIndex.ToString()+"</b></font>";
        }
        #endregion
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
            this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
        #region   数据绑定一       
        private void AspNetPager1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e) 
        { 
            // During this postback Page_Load already bound the previous page. This second bind
            // replaces the grid's data with the newly chosen page.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex; 
            DataBindChannel(); 
        }
        #endregion
	}
}
