/*
 * Pages through the forum user list with an AspNetPager and offers a lookup by name. Every request
 * sets the pager's RecordCount from UserListCount and binds the current page. A page change stores
 * the new index and binds again. The search button passes the typed name to
 * admin_bbs_user_search.aspx.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_user 的摘要说明。
	/// </summary>
    public class admin_bbs_user : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected System.Web.UI.WebControls.TextBox username;
        protected System.Web.UI.WebControls.Button usersearch;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString()); 
            // RecordCount is set before binding, so the PageCount shown in the info text reflects
            // the current total.
            AspNetPager1.RecordCount = recordlist.UserListCount("bbsuser");
            DataBindChannel(); 
        }
        public void DataBindChannel()
        {
            DataSet dset = new DataSet();
            int s1, s2;
            // s1 is the number of rows before the current page and s2 the page length. For
            // example, with PageSize 20 on page 3, s1 = 20 × (3 − 1) = 40 and s2 = 20.
            s1 = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            s2 = AspNetPager1.PageSize;
            dset = recordlist.UserList("bbsuser",s1,s2);
            DataGridAdmin.DataSource = dset.Tables["bbsuser"];
            DataGridAdmin.DataBind();
            // The info text is rebuilt from scratch each time, because the first assignment
            // replaces it and the next two append to it.
            AspNetPager1.CustomInfoText = "记录总数：<b>" + AspNetPager1.RecordCount.ToString() + "</b>";
            AspNetPager1.CustomInfoText += " 总页数：<b>" + AspNetPager1.PageCount.ToString() + "</b>";
            AspNetPager1.CustomInfoText += " 当前页：<font color=\"red\"><b>" + AspNetPager1.CurrentPageIndex.ToString() + "</b></font>";
        }
        /// <summary>
        /// Only "0" maps to the ordinary label. Any other value returns red HTML markup for the
        /// moderator label.
        /// </summary>
        public string GetPower(string power)
        {
            if (power == "0")
                return "普通";
            else
                return "<font color=red>版主</font>";
        }
        /// <summary>
        /// Only "0" means unlocked; any other value returns the red locked label as HTML.
        /// </summary>
        public string GetLock(string power)
        {
            if (power == "0")
                return "未锁定";
            else
                return "<font color=red>用户锁定</font>";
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
            this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
            this.usersearch.Click += new System.EventHandler(this.usersearch_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // During this postback Page_Load has already bound the old page. Setting the index and
            // binding again replaces it with the requested page.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            DataBindChannel();
        }

        private void usersearch_Click(object sender, System.EventArgs e)
        {
            // Search results are handled entirely by the target page, which reads the name
            // parameter.
            Response.Redirect("admin_bbs_user_search.aspx?name=" + username.Text + "");
        }
    }
}
