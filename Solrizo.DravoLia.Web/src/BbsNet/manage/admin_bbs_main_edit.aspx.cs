/*
 * Edits a forum's title, content and order. The first load fills the text boxes and the eid label
 * from the first row that BBSListE returns for the id query parameter. Button1_Click sends the
 * edited values, together with eid, to EditBBS. Loading happens only on the first request, so
 * values posted back are not overwritten before the click handler reads them.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_main_edit 的摘要说明。
	/// </summary>
    public class admin_bbs_main_edit : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox title;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox content;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox order;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label eid;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString());
            // On a postback the text boxes hold the user's edits, and eid keeps its text through
            // view state.
            if (!IsPostBack)
            {
               
                DataSet aset = new DataSet();
                aset = recordlist.BBSListE(Convert.ToInt32(Request.QueryString["id"]), "bbsforum");
                
                    // Columns are read by position: 0 id, 1 title, 2 content, 4 order; index 3 is
                    // not used here. Changing the column order of the query would put different
                    // data in each control.
                    eid.Text = aset.Tables["bbsforum"].Rows[0][0].ToString();
                    title.Text = aset.Tables["bbsforum"].Rows[0][1].ToString();
                    content.Text = aset.Tables["bbsforum"].Rows[0][2].ToString();
                    order.Text = aset.Tables["bbsforum"].Rows[0][4].ToString();
               
               
            }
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
            // The tables are swapped before the update. When EditBBS returns 1 the confirmation is
            // already showing; any other result redirects to index.aspx.
            TABLE1.Visible = false;
            TABLE2.Visible = true;
            // order and eid must hold integers, or Convert.ToInt32 throws before EditBBS is
            // called.
            int a = recordlist.EditBBS(title.Text.Trim(), content.Text.Trim(),Convert.ToInt32(order.Text.Trim()),Convert.ToInt32(eid.Text.Trim()));
            if (a == 1)
                return;
            else
                Response.Redirect("index.aspx");
        }

	}
}
