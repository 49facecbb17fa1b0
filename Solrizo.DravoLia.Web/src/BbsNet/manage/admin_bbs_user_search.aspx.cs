/*
 * Looks up a user by the name query parameter through UserListSearch. If at least one row comes
 * back, it redirects to admin_bbs_user_det.aspx with the first row's id; otherwise it writes a
 * not-found message.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_user_search 的摘要说明。
	/// </summary>
    public class admin_bbs_user_search : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();


		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString());
            DataSet aset = new DataSet();
            // The name parameter must be present, because ToString is called on it.
            aset = recordlist.UserListSearch(Request.QueryString["name"].ToString(), "bbsuser");
            // If several users match, only the first row's id is used.
            if (aset.Tables["bbsuser"].Rows.Count > 0)
                Response.Redirect("admin_bbs_user_det.aspx?id=" + aset.Tables["bbsuser"].Rows[0][0].ToString());
            else
                Response.Write("没有找到该用户");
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
