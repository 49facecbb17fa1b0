/*
 * Deletes a forum user and that user's data after Button1 is pressed. The query parameters are id
 * for the user row, name for the user's other records, and page to return to the same page of
 * admin_bbs_user.aspx. Only when DelBBSUser returns 1 does it go on, in this order, to remove the
 * user's articles, messages, uploaded files on disk and their records, and log entries.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_user_del 的摘要说明。
	/// </summary>
    public class admin_bbs_user_del : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString());
            // Keeps the list's page number so the back link returns to where the admin started.
            HyperLink1.NavigateUrl = "admin_bbs_user.aspx?page=" + Request.QueryString["page"];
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
            // Every later step depends on this result; any value but 1 redirects to index.aspx.
            int a = recordlist.DelBBSUser(Convert.ToInt32(Request.QueryString["id"]));
            if (a == 1)
            {
                HyperLink2.Visible = true;
                Button1.Visible = false;
                //删除该用户的帖子
                int b = recordlist.DelBBSUserArticle(Request.QueryString["name"].ToString());
                int c = recordlist.DelBBSUserMessage(Request.QueryString["name"].ToString());

                
                // Files are deleted from disk before DelBBSUserUpfile removes their records,
                // because the file names are read from those records. f bounds the loop and must
                // not exceed the rows BBSUserUpfile returns.
                int f = recordlist.BBSUserUpfileCount(Request.QueryString["name"].ToString());
                if (f > 0)
                {
                    DataSet upfile = recordlist.BBSUserUpfile(Request.QueryString["name"].ToString(), "bbsupfile");
                    for (int i = 0; i < f; i++)
                        System.IO.File.Delete(Server.MapPath("../UploadFile/" + upfile.Tables["bbsupfile"].Rows[i][0].ToString()));
                }
                int d = recordlist.DelBBSUserUpfile(Request.QueryString["name"].ToString());
                // This overload takes the user name, whereas the forum deletion pages pass a forum
                // id.
                int g = recordlist.DelBBSLog(Request.QueryString["name"].ToString());


                HyperLink2.Text = "记录删除成功,请返回..";
                // The back link carries the same page parameter, so the list reopens where the
                // admin started.
                HyperLink2.NavigateUrl = "admin_bbs_user.aspx?page=" + Request.QueryString["page"];
            }
            else
                Response.Redirect("index.aspx");
        }
	}
}
