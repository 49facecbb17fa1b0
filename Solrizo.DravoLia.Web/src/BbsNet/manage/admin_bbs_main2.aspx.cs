/*
 * Lists the child forums of the forum whose id arrives in the query string, and adds a new child
 * forum under it. The id is copied into Hidden1 so that it survives postbacks. Page_Load rebinds
 * the grid from BBSList with that value on every request. Button1_Click checks the three text
 * boxes, converts order and the hidden id to integers and calls AddBBS. LinkButton1 requests the
 * page again with the stored id.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_main2 的摘要说明。
	/// </summary>
    public class admin_bbs_main2 : parentpage
	{
        /// <summary>
        /// A new AboutBBS is created with each page instance, so one is made for every request.
        /// </summary>
        public AboutBBS recordlist = new AboutBBS();
        protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox title;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox content;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox order;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (Request["id"] != null)
                this.Hidden1.Value = Request["id"].ToString();
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString()); 
            // This binding runs on postbacks too, and before any click handler. A forum added
            // during a postback therefore appears in the grid only after the page is requested
            // again, for example through LinkButton1.
            DataSet dset = recordlist.BBSList("bbsforum", this.Hidden1.Value);
            DataTable dtable = dset.Tables["bbsforum"];
            this.DataGridAdmin.DataSource = dtable;
            this.DataGridAdmin.DataBind();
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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Response.End stops the request here, so AddBBS is never reached with an empty field.
            // order must also hold an integer, or Convert.ToInt32 throws.
            if (title.Text.Trim().Length == 0 || content.Text.Trim().Length==0 || order.Text.Trim().Length==0)
            {
                Response.Write("<script>alert('名称/简介/序号都不允许为空!');history.back();</script>");
                Response.End();
            }
            int a = recordlist.AddBBS(title.Text.Trim(), content.Text.Trim(), System.Convert.ToInt32(order.Text.Trim()), System.Convert.ToInt32(this.Hidden1.Value));
            // Only a result of 1 swaps the form table for the confirmation table; any other result
            // redirects to index.aspx.
            if (a == 1)
            {
                TABLE1.Visible = false;
                TABLE2.Visible = true;
            }
            else
                Response.Redirect("index.aspx");
        }

        private void LinkButton1_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("admin_bbs_main2.aspx?id=" + this.Hidden1.Value + "");
        }
	}
}
