/*
 * Shows every stored detail of one forum user, looked up by the id query parameter through
 * UserListDet. On each request all labels are filled from the first returned row, some columns by
 * position and some by name. Free-text values are HTML-encoded before display. GetPower and
 * GetLock turn the level and lock flags into display text, and HyperLink1 returns to the list page
 * given by page.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_user_det 的摘要说明。
	/// </summary>
    public class admin_bbs_user_det : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.Label username;
        protected System.Web.UI.WebControls.Label email;
        protected System.Web.UI.WebControls.Label oicq;
        protected System.Web.UI.WebControls.Label homepage;
        protected System.Web.UI.WebControls.Label sign;
        protected System.Web.UI.WebControls.Label post;
        protected System.Web.UI.WebControls.Label iflock;
        protected System.Web.UI.WebControls.Label regdate;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label userid;
        protected System.Web.UI.WebControls.Label level;
        protected System.Web.UI.WebControls.Label male;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.Label password;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.HtmlControls.HtmlImage IMG1;
        protected System.Web.UI.WebControls.Label Label15;
        protected System.Web.UI.WebControls.Label question;
        protected System.Web.UI.WebControls.Label Label16;
        protected System.Web.UI.WebControls.Label answer;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString());
            // The page number is passed through unchanged, so the back link reopens the same page
            // of the list.
            HyperLink1.NavigateUrl = "admin_bbs_user.aspx?page=" + Request.QueryString["page"];
            DataSet aset = new DataSet();
            // Rows[0] requires the id to match a user; with no row, the indexing below throws.
            aset = recordlist.UserListDet(Convert.ToInt32(Request.QueryString["id"]), "bbsuser");
            // Positional columns are 0 id, 1 name, 3 gender, 4 email, 5 oicq, 6 homepage, 7
            // signature, 9 posts, 10 level, 11 lock flag and 12 registration date. Indexes 2 and 8
            // are not read by position.
            userid.Text = aset.Tables["bbsuser"].Rows[0][0].ToString();
            // Encoding makes any markup stored in the profile display as text instead of
            // rendering.
            username.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][1].ToString());
            password.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0]["UserPassword"].ToString());
            male.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][3].ToString());
            email.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][4].ToString());
            oicq.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][5].ToString());
            homepage.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][6].ToString());
            // The stored image path is prefixed with ../ so it resolves from the folder above this
            // page.
            IMG1.Src = "../" + aset.Tables["bbsuser"].Rows[0]["UserImages"].ToString();
            sign.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0][7].ToString());
            // The post count and registration date are shown without encoding.
            post.Text = aset.Tables["bbsuser"].Rows[0][9].ToString();
            // These helpers return HTML fragments, so the level and lock labels receive markup on
            // purpose.
            level.Text = GetPower(aset.Tables["bbsuser"].Rows[0][10].ToString());
            iflock.Text = GetLock(aset.Tables["bbsuser"].Rows[0][11].ToString());
            regdate.Text = aset.Tables["bbsuser"].Rows[0][12].ToString();
            // The question label takes the UserAsk column and the answer label the UserQuestion
            // column.
            question.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0]["UserAsk"].ToString());
            answer.Text = Server.HtmlEncode(aset.Tables["bbsuser"].Rows[0]["UserQuestion"].ToString());
        }
        /// <summary>
        /// Same mapping as in admin_bbs_user: only "0" is ordinary, and any other value becomes the
        /// red moderator label.
        /// </summary>
        public string GetPower(string power)
        {
            if (power == "0")
                return "普通";
            else
                return "<font color=red>版主</font>";
        }
        /// <summary>
        /// Only "0" reads as unlocked; any other value gives the red locked label.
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
