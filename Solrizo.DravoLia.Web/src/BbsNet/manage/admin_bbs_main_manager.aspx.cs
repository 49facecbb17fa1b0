/*
 * Shows the moderators of one forum and adds a registered user as a new moderator. The first load
 * binds the grid from BBSManagerList, then fills eid, title and txParent from BBSListE for the id
 * query parameter. Button1_Click checks, in order, that the name is not empty, that the user
 * exists and that the user is not already a moderator of this forum. Only then does it insert
 * through AddBBSManager. After a successful insert it rebuilds the forum's comma-separated
 * moderator list from the current rows, stores it with EditBBSManagerMain and calls
 * EditBBSManageUser for the new name.
 */
using System;
using BbsNet;
using BbsBN;
using System.Data;

namespace BbsNet.manage
{
	/// <summary>
	/// admin_bbs_main_manager 的摘要说明。
	/// </summary>
    public class admin_bbs_main_manager : parentpage
	{
        public AboutBBS recordlist = new AboutBBS();
        /// <summary>
        /// Collects moderator names during one request. It starts as null on every new page
        /// instance, and C# string concatenation treats null as empty.
        /// </summary>
        public string mainagerlist;
        protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.HyperLink HyperLink2;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.TextBox name;
        protected System.Web.UI.WebControls.Label eid;
        protected System.Web.UI.WebControls.Label title;
        protected System.Web.UI.WebControls.TextBox txParent;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            AboutCheck acheck = new AboutCheck("D10", Convert.ToString(Session["admincheck"]), Convert.ToString(Session["adminj"]), Convert.ToString(Session["adminchannel"]), Convert.ToString(Session["adminpower"]), Session.SessionID.ToString());
            if (!IsPostBack)
            { 
                DataSet aset = recordlist.BBSManagerList("bbsforumadmin", Convert.ToInt32(Request.QueryString["id"]));
                DataGridAdmin.DataSource = aset.Tables["bbsforumadmin"];
                DataGridAdmin.DataBind();

                DataSet aset1 = new DataSet();
                aset1 = recordlist.BBSListE(Convert.ToInt32(Request.QueryString["id"]), "bbsforum");

                // Column 0 holds the forum id and column 1 its title. eid carries the id into the
                // click handler through view state.
                eid.Text = aset1.Tables["bbsforum"].Rows[0][0].ToString();
                title.Text = aset1.Tables["bbsforum"].Rows[0][1].ToString();
                txParent.Text = aset1.Tables["bbsforum"].Rows[0]["parent"].ToString();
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
			this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Response.End ends the request, so none of the lookups below run for an empty name.
            if (name.Text.Trim().Length == 0)
            {
                Response.Write("<script>alert('版主名称不允许为空!');history.back();</script>");
                Response.End();
            }
            int a = recordlist.AddBBSUserExits(name.Text.Trim());
            // A result of 0 means the name is not a registered user.
            if (a==0)
            {
                Response.Write("<script>alert('该用户名不存在,需要注册才能编辑其权限!');history.back();</script>");
                Response.End();
            }
            else
            {
                int b = recordlist.AddBBSManagerExits(name.Text.Trim(), Convert.ToInt32(eid.Text.Trim()));
                // A result of 0 means the user is not yet a moderator of the forum in eid;
                // anything else takes the already-a-moderator branch.
                if (b == 0)
                {
                    int c = recordlist.AddBBSManager(Convert.ToInt32(eid.Text.Trim()), title.Text.Trim(), name.Text.Trim());
                    if (c == 1)
                    {
                        // d is used as the number of moderator rows and bounds the loop below. It
                        // must not exceed the number of rows BBSManagerList returns for the id
                        // query parameter, which is expected to name the same forum as eid.
                        int d = recordlist.AddBBSManagerCount(Convert.ToInt32(eid.Text.Trim()));
                        DataSet adlist = recordlist.BBSManagerList("bbsforumadmin", Convert.ToInt32(Request.QueryString["id"]));
                        for (int i = 0; i < d; i++)
                            mainagerlist += adlist.Tables["bbsforumadmin"].Rows[i][2].ToString() + ",";
                        int len = mainagerlist.Length;
                        // This drops the final comma, turning "amy,bob," into "amy,bob". It needs
                        // d to be at least 1 so that mainagerlist is not null.
                        mainagerlist = mainagerlist.Substring(0, len - 1);
                        int h = recordlist.EditBBSManagerMain(mainagerlist, Convert.ToInt32(eid.Text.Trim()));
                        int g = recordlist.EditBBSManageUser(name.Text.Trim());

                        TABLE1.Visible = false;
                        TABLE2.Visible = true;
                        // The return link reloads this page for the same forum, so the grid shows
                        // the new moderator.
                        HyperLink2.NavigateUrl = "admin_bbs_main_manager.aspx?id=" + eid.Text;
                    }
                    else
                        Response.Redirect("index.aspx");
                }
                else
                {
                    Response.Write("<script>alert('该用户已经是该论坛的版主!');history.back();</script>");
                    Response.End();
                }

            }       
        }

        private void LinkButton1_Click(object sender, System.EventArgs e)
        {
            // txParent was filled on first load and is posted back with the form.
            Response.Redirect("admin_bbs_main2.aspx?id=" + txParent.Text + "");
        }
	}
}
