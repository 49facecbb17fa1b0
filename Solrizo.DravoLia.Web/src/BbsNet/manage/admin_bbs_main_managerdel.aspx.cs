/*
 * Removes one moderator entry as soon as the page loads, without a confirmation step. The query
 * parameter id selects the moderator row, type the forum and name the user. After the delete it
 * rebuilds the forum's comma-separated moderator list the same way admin_bbs_main_manager does and
 * stores it with EditBBSManagerMain. If EditBBSManageUserBackC then returns 0 for the user, it
 * also calls EditBBSManageUserBack.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_main_managerdel 的摘要说明。
	/// </summary>
    public class admin_bbs_main_managerdel : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        public string mainagerlist;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString()); 
            // Here type, not id, holds the forum id, so the back link returns to that forum's
            // moderator page.
            HyperLink1.NavigateUrl = "admin_bbs_main_manager.aspx?id=" + Request.QueryString["type"];
          
            // Nothing below runs unless DelBBSAdminL returns 1; any other result redirects to
            // index.aspx.
            int b = recordlist.DelBBSAdminL(Convert.ToInt32(Request.QueryString["id"]));
            if (b == 1)
            {
                int d = recordlist.AddBBSManagerCount(Convert.ToInt32(Request.QueryString["type"]));
                // When no moderators remain, d is 0 and the stored list becomes the empty string.
                // This branch keeps Substring from running on a null list.
                if (d > 0)
                {
                    DataSet adlist = recordlist.BBSManagerList("bbsforumadmin", Convert.ToInt32(Request.QueryString["type"]));
                    for (int i = 0; i < d; i++)
                        mainagerlist += adlist.Tables["bbsforumadmin"].Rows[i][2].ToString() + ",";
                    int len = mainagerlist.Length;
                    mainagerlist = mainagerlist.Substring(0, len - 1);
                }
                else
                    mainagerlist = "";
               
                int h = recordlist.EditBBSManagerMain(mainagerlist, Convert.ToInt32(Request.QueryString["type"]));
                // The name parameter must be present, because ToString is called on it.
                int got = recordlist.EditBBSManageUserBackC(Request.QueryString["name"].ToString());
                if (got == 0)
                {
                    int k = recordlist.EditBBSManageUserBack(Request.QueryString["name"].ToString());
                }

                HyperLink2.Text = "记录删除成功,请返回..";
                HyperLink2.NavigateUrl = "admin_bbs_main_manager.aspx?id=" + Request.QueryString["type"];
            }
            else
                Response.Redirect("index.aspx");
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
