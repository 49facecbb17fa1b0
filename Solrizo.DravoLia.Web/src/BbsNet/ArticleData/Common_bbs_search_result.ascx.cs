/*
 * Shows paged search results using the criteria in the query string built by the search form.
 * Page_Load gets the match count from ArticleSearchCount and stores it in the pager, then calls
 * DataBindA. DataBindA rereads the same five criteria and binds one page of ArticleSearchRepeater.
 * A page-change postback keeps the same filter, since the query string stays the same. The pager
 * event sets the new index and binds again after Load has already bound the previous page.
 */
using System;
using System.Xml.Xsl;
using BbsBN;

namespace BbsNet.ArticleData {
	/// <summary>
	///		bbs_search_result 的摘要说明。
	/// </summary>
	public class bbs_search_result : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.Repeater parent;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected System.Web.UI.WebControls.Label Label6;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;

		private MainTable  Article = new MainTable();
		System.Data.DataSet ds=new System.Data.DataSet();
		System.Data.DataSet dsReapter=new System.Data.DataSet();
		public int tid;

		#region 格式化连接文件名
		//格式化连接文件名
		public string FormatString (string data1,string data2) {
			return("topicshow.aspx?id="+data1+"&aid="+data2+"");
		}
		#endregion

		public string GetReply(object o) {
			if(Convert.IsDBNull(o)) {
				return "尚未回复";
			} else {
				if((string)o=="") {
					return "尚未回复";
				}
				return ("<a href='userinfo.aspx?name="+o+"' target='_blank'>"+o+"</a>");
			}
		}
		/// <summary>
		/// Unlike the article list, code "0" shows a "normal" text label and "2" a pinned label
		/// instead of icons.
		/// </summary>
		public string GetPower(string power)
		{
			if(power=="0") {
				return "[普通]";
			} else if(power=="1") {
				return "<font color=red>[</font>存档<font color=red>]</font>";
			} else if(power=="2") {
				return "<font color=red>[置顶]</font>";
			} else {
				return "[待定]";
			}
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Request.Cookies ["jusername"] == null) {					
				Response.Redirect("login.aspx");
			}
			// borderid and type convert to 0 when absent, the same as the search form's "all"
			// choices. title, author and dateyear must be in the query string because ToString is
			// called on them.
			AspNetPager1.RecordCount=Article.ArticleSearchCount (Convert.ToInt32(Request.QueryString["borderid"]),Convert.ToInt32(Request.QueryString["type"]),Server.UrlDecode(Request.QueryString["title"].ToString()),Server.UrlDecode(Request.QueryString["author"].ToString()),Request.QueryString["dateyear"].ToString());
			this.DataBindA();

		}
		public void DataBindA() {
			// Same 1-based offset math as the list: page size 15 on page 2 gives offset 15.
			int pagefirstindex=AspNetPager1.PageSize*(AspNetPager1.CurrentPageIndex-1);
			int pagecount=AspNetPager1.PageSize;
			dsReapter=Article.ArticleSearchRepeater ("bbsarticle",pagefirstindex,pagecount, Convert.ToInt32(Request.QueryString["borderid"]),Convert.ToInt32(Request.QueryString["type"]),Server.UrlDecode(Request.QueryString["title"].ToString()),Server.UrlDecode(Request.QueryString["author"].ToString()),Request.QueryString["dateyear"].ToString());
			DataGrid.DataSource=dsReapter.Tables["bbsarticle"];
			DataGrid.DataBind();
			AspNetPager1.CustomInfoText="记录总数：<b>"+AspNetPager1.RecordCount+"</b>"; 
			AspNetPager1.CustomInfoText +=" 总页数：<b>"+AspNetPager1.PageCount+"</b>";
			AspNetPager1.CustomInfoText +=" 当前页：<font color=\"red\"><b>"+AspNetPager1.CurrentPageIndex+"</b></font>";  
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
			this.DataGrid.SelectedIndexChanged += new System.EventHandler(this.DataGrid_SelectedIndexChanged);
			this.AspNetPager1.PageChanged+=new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// The index is set first because DataBindA computes the offset from it.
		/// </summary>
		private void AspNetPager1_PageChanged(object src,Wuqi.Webdiyer.PageChangedEventArgs e) {
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			this.DataBindA();
		}

	}
}
