/*
 * Archives a forum article into a news class list and logs the action. On first load, Page_Load
 * admits only users whose power cookie is "2" and for whom AdminCountR on the board is nonzero. It
 * then loads the article by aid, fills the form and hidden labels, and binds the archive class
 * list. Button1_Click uses those labels and the selected class to change the article state, add
 * the news entry, write a site log and add to the author's post count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BbsBN;
using Solrizo.Common;

namespace BbsNet.ArticleData
{
	/// <summary>
	///	article1 的摘要说明。
	/// </summary>
	public class article1 : System.Web.UI.UserControl
	{
		protected Label Label1;
		protected Label Label2;
		protected Label Label3;
		protected Label Label4;
		protected Button Button1;
		protected Label Label5;
		protected TextBox title;
		protected TextBox content;
		protected DropDownList smalltype;
		protected Label pubtime;
		protected Label author1;
		protected Label author;
		protected TextBox reason;
		protected Label announceid;
		protected Label borderid;
		protected HyperLink HyperLink1;
		protected HtmlTable TABLE2;
		protected HtmlTable TABLE3;
		protected Label doone;
		protected HyperLink HyperLink2;
		protected Label returnid;

		MainTable MainTableDetail = new MainTable();
		public UbbReplaceA ArticleUbb = new UbbReplaceA();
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
				else if(Request.Cookies["juserpower"].Value.ToString()!="2")
				{
					Response.Redirect("error.aspx?errorid=1");
				}
				else if(Request.Cookies["juserpower"].Value.ToString()=="2")
				{
				    // Response.Redirect ends the request, so a zero AdminCountR result stops
				    // processing here.
				    int ii = MainTableDetail.AdminCountR(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString());
					if(ii == 0 )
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
						// returnid takes column 7 when column 8 is "0" and column 8 otherwise;
						// after the action it becomes the aid of the topicshow link.
						if(ds.Tables["bbsarticle"].Rows[0][8].ToString()=="0")
						{
							returnid.Text=ds.Tables["bbsarticle"].Rows[0][7].ToString();
						}
						else
						{
							returnid.Text=ds.Tables["bbsarticle"].Rows[0][8].ToString();
						}
						title.Text=ds.Tables["bbsarticle"].Rows[0][0].ToString();
						content.Text=ds.Tables["bbsarticle"].Rows[0][1].ToString();
						author.Text=ds.Tables["bbsarticle"].Rows[0][2].ToString();
						author1.Text=ds.Tables["bbsarticle"].Rows[0][2].ToString();
						// The format string leaves a trailing space on the date, which Trim
						// removes before the value is passed to AddNewsList.
						pubtime.Text=Convert.ToDateTime(ds.Tables["bbsarticle"].Rows[0][5]).ToString("yyyy-MM-dd ");
						ArticleType=Convert.ToInt32(ds.Tables["bbsarticle"].Rows[0][6].ToString());
						// The class list is bound before the board check, so a board mismatch
						// still runs the class query before the redirect.
						DataBindChannel();
						if(id!=ArticleType)
						{
							Response.Redirect("error.aspx?errorid=1");
						}
					}				
				}
			}
		}
		public  void DataBindChannel()
		{
			DataSet ds = new DataSet();
			// Classes come from the News_Class list for 46, the same number that AddNewsList
			// receives; the first item inserted afterwards has the value "0".
			ds=MainTableDetail.NewsClassListS("News_Class",46);
			smalltype.DataTextField = ds.Tables["News_Class"].Columns["NewsClassTitle"].ToString();
			smalltype.DataValueField = ds.Tables["News_Class"].Columns["NewsClassId"].ToString();
			smalltype.DataSource = ds.Tables["News_Class"].DefaultView;
			smalltype.DataBind();
			smalltype.Items.Insert(0, "—请选择存档类别—");
			smalltype.Items[0].Value = "0";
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
			// Only the reason is checked; a reason shorter than 2 characters after trimming ends
			// the response with an alert.
			if(reason.Text.Trim().Length<2)
			{
				Response.Write("<script>alert('请检查以下操作是否进行：存档栏目需要选择，操作理由不能为空。');history.back();</script>");
				Response.End();
			}
			else
			{
				TABLE2.Visible=false;
				TABLE3.Visible=true;
				// Four calls run in order without their results being read: EditState on the
				// article, AddNewsList with the encoded title and body, AddSiteLog with the
				// archive prefix and the client address, then UserPostAdd for the author.
				int aget = MainTableDetail.EditState(Convert.ToInt32(announceid.Text.Trim()));
				int   iRet   =   MainTableDetail.AddNewsList(ArticleUbb.StrEncode(title.Text.Trim()),ArticleUbb.StrEncode(content.Text.Trim()),pubtime.Text.Trim(),Convert.ToInt32(smalltype.SelectedValue.Trim()),46,author.Text.Trim()); 
				int ilog = MainTableDetail.AddSiteLog(Convert.ToInt32(announceid.Text.Trim()),Convert.ToInt32(borderid.Text.Trim()),author.Text.Trim(),Request.Cookies["jusername"].Value.ToString(),"[文章存档管理]"+reason.Text.Trim(),Request.UserHostAddress.Trim());  
				int n = MainTableDetail.UserPostAdd(author.Text.Trim());
				HyperLink1 .NavigateUrl  = "../forumlist.aspx?id=" +borderid.Text;
				HyperLink2 .NavigateUrl  = "../topicshow.aspx?id=" + borderid.Text+ "&aid=" + returnid.Text  + "&pageindex=1";
			}
		}
	}
}
