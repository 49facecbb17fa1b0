/*
 * Lets a signed-in user post a reply to a topic and attach uploaded files to it. Page_Load takes
 * the user name from the jusername cookie, loads the user row and the summed upload figure, and
 * sends users whose row fails the first-column check to the error page. The id and aid query
 * values pick the board and topic for both the reply insert and the file record. Upload_Click
 * saves a file under a year-month folder and appends a tag for it to the Content box, so the reply
 * later posted by Button1_Click carries the file. Button2_Click reopens the upload panel after a
 * successful upload.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BbsBN;
namespace BbsNet.ArticleData
{
	/// <summary>
	///		Reply_Article 的摘要说明。
	/// </summary>
	public class Reply_Article : System.Web.UI.UserControl
	{

		/// <summary>
		/// Every database call in this control goes through this object except the base-info read
		/// in Upload_Click.
		/// </summary>
		public BbsBN.AddArticle addarticle = new BbsBN.AddArticle();
		/// <summary>
		/// StrEncode from this object is applied to the trimmed title and content before they are
		/// stored.
		/// </summary>
		public UbbReplaceA ArticleUbb = new UbbReplaceA();
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label LabelUpload;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Upload;
		protected System.Web.UI.WebControls.Panel PanelUpload;
		protected System.Web.UI.WebControls.Label LabelCheckResult;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Panel PanelCheckResult;
		protected System.Web.UI.HtmlControls.HtmlInputFile myFile;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		public int uploadlimit;
		public int countbnow;   //当前文件总大小
		public int countbnowb;  //字节当前文件总大小
		protected System.Web.UI.WebControls.Label CanUP;
		protected System.Web.UI.WebControls.Label LabelCanNO;
		protected System.Web.UI.WebControls.Panel PanelUploadNO;
		/// <summary>
		/// Holds column 2 of the user row, refreshed on every load.
		/// </summary>
		public int userpost;    

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if (Request.Cookies["jusername"] != null) username.Text = Request.Cookies["jusername"].Value; else Response.Redirect("login.aspx");
			// Response.Redirect(string) ends the response, so a request without the cookie never
			// reaches this lookup.
			DataSet ds = addarticle.UserLock("bbsuser",Request.Cookies["jusername"].Value.ToString());
			userpost = Convert.ToInt32(ds.Tables["bbsuser"].Rows[0][2]);
			// When a sum is returned it goes into countbnowb; the else branch sets countbnow
			// instead, and Upload_Click fills countbnow on its own.
			DataSet ds1 = addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
			if (ds1.Tables["bbsupfile"].Rows[0][0].ToString() != "")
				countbnowb = Convert.ToInt32(ds1.Tables["bbsupfile"].Rows[0][0]);
			else
				countbnow = 0;
			// Any value other than "0" in the first column of the user row redirects to errorid=2,
			// and this runs on postbacks too, so such a user can neither post nor upload.
			if (ds.Tables["bbsuser"].Rows[0][0].ToString() != "0") Response.Redirect("error.aspx?errorid=2");
			if (!this.Page.IsPostBack)//第一次打开页面时转入
			{
				// Enter in the title, or Ctrl+Enter in the content, clicks the client element
				// Add_Article1_Button1 and cancels the keystroke.
				title.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";
				Content.Attributes["onkeydown"]="if (event.ctrlKey &&event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";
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
			this.Upload.Click += new System.EventHandler(this.Upload_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{

			// Trimmed content must be 3 to 16239 characters; "ab" (length 2) fails. Response.End
			// stops the request, so nothing below runs for rejected text.
			if (Content.Text.Trim().Length <= 2 || Content.Text.Trim().Length >= 16240)
			{
				Response.Write("<script>alert('请正确填写回复的内容!');history.back();</script>");
				Response.End();
			}
			int rowAffected = 0;
			int rowAffectedU = 0;
			// The reply is stored under board id and topic aid from the query string;
			// Convert.ToInt32 turns a missing value into 0.
			rowAffected = addarticle.AddArticleR(ArticleUbb.StrEncode(title.Text.Trim()),ArticleUbb.StrEncode(Content.Text.Trim()),Request.Cookies["jusername"].Value.ToString(),Convert.ToInt32(Request.QueryString["id"]),Convert.ToInt32(Request.QueryString["aid"]));
			// Only exactly one inserted row counts as success; any other count sends the user to
			// index.aspx.
			if(rowAffected == 1)
			{
				TABLE1.Visible=false;
				TABLE2.Visible=true;
				// After a successful insert the user's post count is updated, then AddArticleE
				// gets the user name, the current time as text and aid; rowAffected is reused for
				// its result.
				rowAffectedU = addarticle.UserPostAddR(Request.Cookies["jusername"].Value.ToString());
				rowAffected = addarticle.AddArticleE(Request.Cookies["jusername"].Value.ToString(),System.DateTime.Now.ToString(),Convert.ToInt32(Request.QueryString["aid"]));
				HyperLink2.NavigateUrl = "../forumlist.aspx?id=" + Request.QueryString["id"];
				HyperLink1.NavigateUrl = "../topicshow.aspx?id=" + Request.QueryString["id"] + "&aid=" + Request.QueryString["aid"];
				// The meta refresh moves the browser to the topic after 3 seconds; its URL is
				// relative to this page, while HyperLink1 points one folder up.
				Response.Write("<meta http-equiv='refresh' content='3;URL=topicshow.aspx?id=" + Request.QueryString["id"] + "&aid=" + Request.QueryString["aid"] + "'>");
			}
			else Response.Redirect("index.aspx");
		}
		/// <summary>
		/// Checks the file against the site size limit and the allowed extensions, saves it,
		/// records it with AddFile and appends a reference to Content.
		/// </summary>
		private void Upload_Click(object sender, System.EventArgs e)
		{
			if (myFile.PostedFile != null)
			{
				BbsBN.BbsbaseinfoBN bbssetBN = new BbsBN.BbsbaseinfoBN();
				DataTable dss = bbssetBN.BaseinfoList("bbsbaseinfo").Tables[0];
				// upfilesize from the first base-info row is compared with the file size in
				// kilobytes.
				int blimit = Convert.ToInt32(dss.Rows[0]["upfilesize"]);
				//单文件容量
				string ffname = myFile.PostedFile.FileName;
				string fileExtension = System.IO.Path.GetExtension(ffname).ToString();//文件扩展名
				// Convert.ToInt32 on the float rounds to nearest with halves to even: 1536 bytes
				// gives 1.5 and becomes 2, 2560 bytes gives 2.5 and also becomes 2.
				int ssize = Convert.ToInt32(Convert.ToSingle(myFile.PostedFile.ContentLength.ToString())/1024); //字节转为kb
				if (ssize > blimit)
					Response.Write("<script>alert('上传文件大小不得超过系统限制!');</script>");
				else
				{
					//判断文件容量限制
					DataSet dsfq = addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
					if (dsfq.Tables["bbsupfile"].Rows[0][0].ToString() != "")
						countbnow = Convert.ToInt32(dsfq.Tables["bbsupfile"].Rows[0][0]);
					else
						countbnow = 0;
					// The extension is lower-cased and looked up with IndexOf in this comma-joined
					// string; any non-negative index is accepted, and a file failing the test gets
					// no message.
					string exl = ".gif,.jpg,.jpeg,.bmp,.png,.rar,.txt,.doc,.zip";
					int imgExl = exl.IndexOf(fileExtension.ToLower());
					if (imgExl >= 0)
					{
						DateTime DT=DateTime.Now;
						// The saved name is the current time text with spaces, dashes, slashes and
						// colons removed, followed by a random whole number below 10^13 and the
						// original extension.
						string MM = DT.ToString(); //由当前时间和随机数生成文件名
						MM=MM.Replace(" ","");     //去掉空格
						MM=MM.Replace("-","").Replace("/","");     //去掉"-"和"/"
						MM=MM.Replace(":","");     //去掉":"
						Random intR = new Random();
						double intValue = intR.NextDouble()*10000000000000; 
						MM=MM+(long)intValue+fileExtension;
						string yeardd = Convert.ToDateTime(System.DateTime.Now).ToString("yyyy");
						string monthdd = Convert.ToDateTime(System.DateTime.Now).ToString("MM");
						// Files go into an UploadFile/yyyy-MM folder mapped relative to this
						// control's path, created the first time it is needed.
						string FilePath = Server.MapPath("UploadFile/" + yeardd + "-" + monthdd + "/");
						if(!System.IO.Directory.Exists(FilePath))  //如果时间的文件夹不存在
							System.IO.Directory.CreateDirectory(FilePath);  //创建新文件夹
						FilePath=FilePath+ MM;   //文件完整路径
					
						myFile.PostedFile.SaveAs(FilePath);     //文件保存到服务器
						// The stored path is relative to UploadFile in the form yyyy-MM/name, the
						// form the file list splits on '/'; the size is the rounded kilobyte
						// figure.
						int result = addarticle.AddFile(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString(),yeardd + "-" + monthdd + "/" + MM,fileExtension,ssize);
						PanelUpload.Visible=false;
						PanelCheckResult.Visible=true;
						LabelCheckResult.Text = "<font color=red>文件上传成功</font>  ";
						string exlP = ".gif,.jpg,.jpeg,.bmp,.png";
						int imgExlP = exlP.IndexOf(fileExtension.ToLower());
						// Image extensions become an [IMG] tag and anything else a [URL] tag
						// labelled with the saved name, appended on a new line so earlier text in
						// Content stays.
						if (imgExlP >= 0)
							Content.Text = Content.Text + "\n[IMG]UploadFile/" + yeardd + "-" + monthdd + "/" + MM + "[/IMG]";
						else
							Content.Text = Content.Text + "\n[URL=UploadFile/" + yeardd + "-" + monthdd + "/" + MM + "]" + MM + "[/URL]";
					}
				}
			}
		}
		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Shows the upload panel again and hides the result so another file can be sent.
			PanelUpload.Visible=true;
			PanelCheckResult.Visible=false;

		}
	}
}
