/*
 * Sets or clears a forum article's top flag and logs the change. On first load, Page_Load rejects
 * a missing power cookie or one equal to "0". It then requires a nonzero AdminCountR result on the
 * board unless the user is "admin", loads the article by aid and preselects the flag from column
 * 9. Button1_Click writes the chosen value with EditTop and records the reason through AddSiteLog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BbsBN;

namespace BbsNet.ArticleData
{
	/// <summary>
	///	article2 的摘要说明。
	/// </summary>
	public class article2 : System.Web.UI.UserControl
	{
		protected HyperLink HyperLink2;
		protected HyperLink HyperLink1;
		protected Button Button1;
		protected Label returnid;
		protected Label doone;
		protected Label borderid;
		protected Label announceid;
		protected Label pubtime;
		protected TextBox reason;
		protected Label Label5;
		protected Label Label3;
		protected Label author;
		protected HtmlTable TABLE2;
		protected HtmlTable TABLE3;
		protected Label Label1;
		protected RadioButtonList iftop;
		protected Label title;

		MainTable MainTableDetail = new MainTable();
		public int aid;
		public int id;
		public int ArticleType;
		public DataSet ds = new DataSet();
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{				
				if(Request.Cookies["juserpower"] == null)
				{
					Response.Redirect("login.aspx");
				}
				else if(Request.Cookies["juserpower"].Value.ToString()=="0")
				{
					Response.Redirect("error.aspx?errorid=1");
				}
				else
				{
				    int ii = MainTableDetail.AdminCountR(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString());
					// Either a nonzero AdminCountR result or the user name "admin" lets the
					// request continue.
					if(ii == 0 && Request.Cookies["jusername"].Value.ToString()!="admin")
					{
						Response.Redirect("error.aspx?errorid=1");
					}
					else
					{
						id = Convert.ToInt32(Request.QueryString["id"]);
						aid = Convert.ToInt32(Request.QueryString["aid"]);
						ds = MainTableDetail.ArticleDet("bbsarticle",aid);
						
						announceid.Text=Request.QueryString["aid"].ToString();
						borderid.Text=Request.QueryString["id"].ToString();
						if(ds.Tables["bbsarticle"].Rows[0][8].ToString()=="0")
						{
							returnid.Text=ds.Tables["bbsarticle"].Rows[0][7].ToString();
						}
						else
						{
							returnid.Text=ds.Tables["bbsarticle"].Rows[0][8].ToString(); 
						}
						title.Text=ds.Tables["bbsarticle"].Rows[0][0].ToString();
						author.Text=ds.Tables["bbsarticle"].Rows[0][2].ToString();
						string cc=ds.Tables["bbsarticle"].Rows[0][9].ToString(); ;
						// A column 9 value of "0" selects the first radio item, and any other
						// value selects the second.
						if(cc=="0")
						{
							iftop.Items[0].Selected=true;
						}
						else
						{	
							iftop.Items[1].Selected=true;
						}
						
						ArticleType=Convert.ToInt32(ds.Tables["bbsarticle"].Rows[0][6].ToString());
						// The article must belong to the board in the id query value, and an
						// article by "admin" can only be handled by "admin".
						if(id!=ArticleType)
						{
							Response.Redirect("error.aspx?errorid=1");
						}
						if (ds.Tables["bbsarticle"].Rows[0][2].ToString()=="admin" && Request.Cookies["jusername"].Value.ToString()!="admin")
						{
							Response.Redirect("error.aspx?errorid=1");
						}
					}
				}
			}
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
			// A reason shorter than 2 characters after trimming ends the response with an alert.
			if(reason.Text.Trim().Length<2)
			{
				Response.Write("<script>alert('请检查以下操作是否进行：操作理由不能为空。');history.back();</script>");
				Response.End();
			}
			else
			{
				TABLE2.Visible=false;
				TABLE3.Visible=true;
				// The selected radio value is parsed as the new flag for the article id kept in
				// announceid; the result table and links are shown without the call results being
				// read.
				int iset=MainTableDetail.EditTop(Convert.ToInt32(iftop.SelectedValue.Trim()),Convert.ToInt32(announceid.Text.Trim()));
				int ilog = MainTableDetail.AddSiteLog(Convert.ToInt32(announceid.Text.Trim()),Convert.ToInt32(borderid.Text.Trim()),author.Text.Trim(),Request.Cookies["jusername"].Value.ToString(),"[文章置顶管理]"+reason.Text.Trim(),Request.UserHostAddress.Trim());  
				HyperLink1 .NavigateUrl  = "../forumlist.aspx?id=" +borderid.Text;
				HyperLink2 .NavigateUrl  = "../topicshow.aspx?id=" + borderid.Text+ "&aid=" + returnid.Text  + "&pageindex=1";
			}
		}
	}
}
