/*
 * Lets the signed-in administrator change their own password. The page inherits parentpage, so a
 * session without adminj is sent to logout.aspx during Init. Button1_Click first checks that the
 * two new entries match, then checks the old password through AboutAdminD.SelectUsernameA, then
 * stores the new one with EditPass. On success it swaps TABLE1 for TABLE2 and shows a message, and
 * otherwise it redirects to index.aspx.
 */
namespace BbsNet.manage
{
    using System;
    using System.Web;
    using Solrizo.Common;


    public class admin_admin_passedit : manage.parentpage
    {
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox wordo;
        protected System.Web.UI.WebControls.TextBox wordnr;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox wordn;
        public BbsBN.AboutAdminD channeltype = new BbsBN.AboutAdminD();

        private void Page_Load(object sender, System.EventArgs e)
        {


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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Entries are compared after trimming, and the trimmed value is the one stored, so
            // leading and trailing spaces never become part of the password.
            if (wordn.Text.Trim() != wordnr.Text.Trim())
            {
                Response.Write("<script>alert('两次输入的密码不同，请重新输入!');history.back();</script>");
                // Response.End stops the request by throwing ThreadAbortException, so neither the
                // old-password check nor the update runs after this alert.
                Response.End();
            }
			// The session value adminj identifies the account for both calls. A result of 0 means
			// the old password was not accepted.
			int a=channeltype.SelectUsernameA(Session["adminj"].ToString(),wordo.Text.Trim());
			if (a==0)
			{
				Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");
                Response.End();
			}
			// Only a result of 1 counts as success. Any other value leaves the page by redirect.
			int g=channeltype.EditPass(Session["adminj"].ToString(),wordn.Text.Trim());
			if (g==1) 
			{
				TABLE1.Visible=false;
				TABLE2.Visible=true;
				Label6.Text="密码修改成功，";
			}
			else
				Response.Redirect ("index.aspx");	
        }
    }
}
