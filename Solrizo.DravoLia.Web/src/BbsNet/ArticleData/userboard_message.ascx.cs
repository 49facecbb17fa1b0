/*
 * Lists the signed-in user's private messages in a paged grid: MessageCount sets the pager total,
 * a zero total hides grid and pager behind a notice, and DataBindA loads one page through
 * MessageRepeater. GetPower is public for the grid and turns the stored flag into a read or unread
 * label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BbsBN;

namespace BbsNet.ArticleData
{
	/// <summary>
	///		userboard_message 的摘要说明。
	/// </summary>
	public class userboard_message : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		public BbsBN.AboutUser mainboard = new BbsBN.AboutUser();
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		private DataSet dsReapter = new DataSet();
		protected System.Web.UI.WebControls.Label LabelNo;
		public string GetPower(string power)
		{
			// Only "0" is shown as unread; any other value, including null, is shown as read.
			if (power=="0")
				return "<font color=red>[未读]</font>";
			else
				return "[已读]";
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Cookies["jusername"] == null) Response.Redirect("login.aspx");	
			
			// The total is refreshed on every request, so a page change uses the current count.
			AspNetPager1.RecordCount = mainboard.MessageCount(Request.Cookies["jusername"].Value.ToString());
			if (AspNetPager1.RecordCount==0)
			{
				DataGrid.Visible=false;
				AspNetPager1.Visible=false;
				LabelNo.Visible=true;
				LabelNo.Text="—您的收件箱中没有短消息—";
			}
			DataBindA();
		}
		public void DataBindA()   
		{
			// The offset is PageSize times the zero-based page: PageSize 15 on page 2 skips 15
			// rows.
			int fromR = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex-1);
			int pageSize = AspNetPager1.PageSize;
			dsReapter = mainboard.MessageRepeater("bbsmessage",fromR,pageSize,Request.Cookies["jusername"].Value.ToString());    
			DataGrid.DataSource = dsReapter.Tables["bbsmessage"];
			DataGrid.DataBind();
			//page
			AspNetPager1.CustomInfoText="记录总数：<b>" + AspNetPager1.RecordCount.ToString() + "</b>";
			AspNetPager1.CustomInfoText+=" 总页数：<b>" + AspNetPager1.PageCount.ToString() + "</b>";
			AspNetPager1.CustomInfoText+=" 当前页：<font color=\"red\"><b>"+ AspNetPager1.CurrentPageIndex.ToString() +"</b></font>";

		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// Page_Load has already bound the old page; this second bind shows the requested one.
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			DataBindA();
		}
	}
}
