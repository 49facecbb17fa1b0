/*
 * Moderator form for blocking or unblocking an article's author. On first load Page_Load runs a
 * chain of permission checks from cookies and the board id. It then loads the article and its
 * author and fills labels and the lock radio list. Button1_Click later reads those labels rather
 * than the instance fields. That matters because the fields are set only on the first request,
 * while label text is carried across the postback by view state. The click updates the user's lock
 * value, writes a site log entry and sets the return links.
 */
using System;
using System.Data;

namespace BbsNet.ArticleData {
	/// <summary>
	///		article4 的摘要说明。
	/// </summary>
	public class article4 : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label author;
		protected System.Web.UI.WebControls.Label returnid;
		protected System.Web.UI.WebControls.Label doone;
		protected System.Web.UI.WebControls.Label borderid;
		protected System.Web.UI.WebControls.Label announceid;
		protected System.Web.UI.WebControls.Label pubtime;
		protected System.Web.UI.WebControls.TextBox reason;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.RadioButtonList iflock;

		private BbsBN.MainTable MainTableDetail = new BbsBN.MainTable();
		public DataSet ds = new DataSet();
		public DataSet ds1 = new DataSet();

		/// <summary>
		/// Set only during the first load; on postback they keep their default values, so the click
		/// handler does not use them.
		/// </summary>
		public int aid,id,ArticleType;
		public string doinfor;

		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack) {
				// Response.Redirect ends the current response, so each failed check below stops
				// the rest of Page_Load.
				if(Request.Cookies ["juserpower"] == null) {					
					Response.Redirect("login.aspx");
				} else if(Request.Cookies ["juserpower"].Value.ToString()=="0") {
					Response.Redirect("error.aspx?errorid=1");
				} 
				// AdminCountR is passed the board id and the current user name; a zero count
				// rejects the user unless the name is "admin". This line requires the "jusername"
				// cookie to exist.
				int alweholecount = MainTableDetail.AdminCountR(Convert.ToInt32(Request.QueryString["id"]), Request.Cookies["jusername"].Value.ToString());
				if (alweholecount == 0 && Request.Cookies["jusername"].Value.ToString() != "admin")
				{
					Response.Redirect("error.aspx?errorid=1");
				}

				id=Convert.ToInt32(Request.QueryString["id"]);
				aid=Convert.ToInt32(Request.QueryString["aid"]);
				this.ds=MainTableDetail.ArticleDet("bbsarticle",aid);
				this.announceid.Text=Request.QueryString["aid"].ToString();
				this.borderid.Text=Request.QueryString["id"].ToString();
				// Column 8 is used as the return topic id unless it is "0", in which case column 7
				// is used.
				if (ds.Tables["bbsarticle"].Rows[0][8].ToString()=="0") {
					returnid.Text=ds.Tables["bbsarticle"].Rows[0][7].ToString();
				} else {
					returnid.Text=ds.Tables["bbsarticle"].Rows[0][8].ToString();
				}
				

				author.Text=ds.Tables["bbsarticle"].Rows[0][2].ToString();
				ArticleType=Convert.ToInt32(ds.Tables["bbsarticle"].Rows[0][6].ToString());			
				// Column 6 must equal the board id from the query string, which keeps the article
				// bound to the board the permission check ran against.
				if(id!=ArticleType) {
					Response.Redirect("error.aspx?errorid=1");
				}
				// Articles whose author (column 2) is "admin" can be acted on only by "admin".
				if (ds.Tables["bbsarticle"].Rows[0][2].ToString()=="admin" && Request.Cookies["jusername"].Value.ToString()!="admin") {
					Response.Redirect("error.aspx?errorid=1");
				}

				this.ds1=MainTableDetail.UserDet("bbsuser",ds.Tables["bbsarticle"].Rows[0][2].ToString());
				// The author's first user column picks the radio item: "0" selects item 0, any
				// other value item 1.
				if(ds1.Tables["bbsuser"].Rows[0][0].ToString()=="0") {
					iflock.Items[0].Selected=true;
				} else {
					iflock.Items[1].Selected=true;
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

		private void Button1_Click(object sender, System.EventArgs e) {
			// The reason must have at least 2 characters after trimming; otherwise an alert script
			// goes back and Response.End stops processing.
			if(reason.Text.Trim().Length<2) {
				Response.Write("<script>alert('请检查以下操作是否进行：操作理由不能为空。');history.back();</script>");
				Response.End();
			} else {
				TABLE2.Visible=false;
				TABLE3.Visible=true;
				// The selected radio value must parse as an integer; the same value chooses the
				// log prefix below.
				int passupdrs=MainTableDetail.EditBBSUser (Convert.ToInt32(iflock.SelectedValue.Trim()),author.Text.Trim());
				if (Convert.ToInt32(iflock.SelectedValue.Trim())==0) {
					doinfor="[解除屏蔽]";
				} else {
					doinfor="[用户屏蔽]";
				}
				// The log text is the unblock or block prefix followed by the trimmed reason.
				int passrs=MainTableDetail.AddSiteLog(Convert.ToInt32(announceid.Text.Trim()),Convert.ToInt32(borderid.Text.Trim()),author.Text.Trim(),Request.Cookies ["jusername"].Value.ToString(),doinfor+reason.Text.Trim(),Request.UserHostAddress.Trim());
				
				//返回连接
				HyperLink1.NavigateUrl="../forumlist.aspx?id="+borderid.Text;
				HyperLink2.NavigateUrl="../topicshow.aspx?id="+borderid.Text+"&aid="+returnid.Text+"&pageindex=1";
			}
		}
	}
}
