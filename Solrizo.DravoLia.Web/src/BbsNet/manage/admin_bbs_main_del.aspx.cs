/*
 * Deletes one forum, identified by the id query parameter, when Button1 is clicked. Page_Load only
 * constructs an AboutCheck from the code "D10" and the session's admin values. The click handler
 * runs four deletions keyed on the same id and shows the outcome.
 */
using System;
using BbsNet;
using BbsBN;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_main_del 的摘要说明。
	/// </summary>
    public class admin_bbs_main_del : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox TextBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10",Convert.ToString(Session["admincheck"]),Convert.ToString(Session["adminj"]),Convert.ToString(Session["adminchannel"]),Convert.ToString(Session["adminpower"]),Session.SessionID.ToString());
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The four calls always run in this order, whatever each returns. A missing id
            // converts to 0.
            int a = recordlist.DelBBS(Convert.ToInt32(Request.QueryString["id"]));
            int b = recordlist.DelBBSAdmin(Convert.ToInt32(Request.QueryString["id"]));
            int c = recordlist.DelBBSArticle(Convert.ToInt32(Request.QueryString["id"]));
            int d = recordlist.DelBBSLog(Convert.ToInt32(Request.QueryString["id"]));
            // Only a, the result of DelBBS, decides the outcome; b, c and d are not inspected. On
            // success the button is hidden so it cannot be pressed again.
            if (a == 1)
            {
                HyperLink2.Visible = true;
                Button1.Visible = false;
                HyperLink2.Text = "记录删除成功,请返回..";
                HyperLink2.NavigateUrl = "admin_bbs_main.aspx";
            }
          else
                Response.Redirect("index.aspx");
        }
	}
}
