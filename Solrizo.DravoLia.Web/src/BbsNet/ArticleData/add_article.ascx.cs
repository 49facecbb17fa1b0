/*
 * Lets the user named by the jusername cookie post a topic to the board given by the id query
 * parameter and attach files to it. Page_Load loads the user's row and attachment count and
 * redirects when the cookie is missing or the user's first column is not "0". Button1_Click
 * validates and stores the topic, then shows TABLE2 and schedules a redirect to the topic.
 * Upload_Click saves a file and appends a UBB tag for it to the body; Button2_Click brings the
 * upload panel back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BbsBN;

namespace BbsNet.ArticleData
{
	public class add_article : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Panel BbsNetupload;
		protected System.Web.UI.WebControls.Panel PanelUpload;
		protected System.Web.UI.WebControls.Button Upload;
		protected System.Web.UI.HtmlControls.HtmlInputFile myFile;
		protected System.Web.UI.WebControls.Label LabelUpload;
		protected System.Web.UI.WebControls.Panel PanelCheckResult;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label LabelCheckResult;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		public int uploadlimit;
		public int countbnow;
        public int countbnowb;
		protected System.Web.UI.WebControls.Label CanUP;
		protected System.Web.UI.WebControls.Panel PanelUploadNO;
		protected System.Web.UI.WebControls.Label LabelCanNO;
		protected System.Web.UI.WebControls.HyperLink Hyperlink4;
		public int userpost;
		public AddArticle addarticle=new AddArticle();
		public UbbReplaceA ArticleUbb=new UbbReplaceA();
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			//获取UserName
			if(Request.Cookies["jusername"]!=null)
				username.Text=Request.Cookies["jusername"].Value;
			else
				Response.Redirect("login.aspx");
			//判断论坛或版块是否被锁定
			//禁止发帖和上传附件
			DataSet ds=addarticle.UserLock("bbsuser",Request.Cookies["jusername"].Value.ToString());		
			// This line depends on the cookie, which is guaranteed here because Response.Redirect
			// to login.aspx ends the response; column 2 of the user row is taken as the post
			// count.
			userpost=Convert.ToInt32(ds.Tables["bbsuser"].Rows[0][2]);
			//计算User当前附件的数目。		
			DataSet ds2=addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
			// An empty first cell is read as zero attachments; a non-empty one is stored in
			// countbnowb.
			if (ds2.Tables["bbsupfile"].Rows[0][0].ToString()!="")
				countbnowb=Convert.ToInt32(ds2.Tables["bbsupfile"].Rows[0][0]);
			else
				countbnow=0;	
			if(ds.Tables["bbsuser"].Rows[0][0].ToString()!="0")
				Response.Redirect("error.aspx?errorid=2");
			
			if(!this.IsPostBack)
			{
				
				//快捷发贴方式
				title.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";	
				// Enter in the title and Ctrl+Enter in the body click the submit button through
				// its rendered id Add_Article1_Button1, so the shortcuts depend on the control
				// being placed with id Add_Article1; the attributes are set once because they
				// persist in view state.
				Content.Attributes["onkeydown"]="if (event.ctrlKey &&event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";	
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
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
			//发贴检查合法性。
			if(title.Text.Trim().Length<2 || Content.Text.Trim().Length<=2 || Content.Text.Trim().Length>=16240)
			{
				// The title needs at least 2 trimmed characters and the body 3 to 16239;
				// Response.End stops the request, so nothing is saved when the check fails.
				Response.Write("<script>alert('请正确填写文章的标题和内容!');history.back();</script>");
				Response.End();
			}					
			int i=0;		
            int j=0;
            // A return of 1 counts as success and raises the user's post count; anything else
            // sends the user to index.aspx.
            i=addarticle.AddArticleT(ArticleUbb.StrEncode(title.Text.Trim()),ArticleUbb.StrEncode(Content.Text.Trim()),Request.Cookies["jusername"].Value.ToString(),Convert.ToInt32(Request.QueryString["id"]));
			if(i==1)
			{
				TABLE1.Visible=false;
				TABLE2.Visible=true;		
				j=addarticle.UserPostAdd(Request.Cookies["jusername"].Value.ToString());		
				//转到发贴完成页面
				DataSet ds=new DataSet();
				ds=addarticle.ArticleDetRedirect("bbsarticle");
				String id=ds.Tables["bbsarticle"].Rows[0][0].ToString();			
				HyperLink2.NavigateUrl="../forumlist.aspx?id="+Request.QueryString["id"];
				Hyperlink4.NavigateUrl="../topicshow.aspx?id="+Request.QueryString["id"]+"&aid="+id;
				// The meta refresh opens the topic after 3 seconds, while TABLE2 with both links
				// is visible in the meantime.
				Response.Write("<meta http-equiv='refresh' content='3;URL=topicshow.aspx?id="+Request.QueryString["id"]+"&aid="+id+"'>");
			}
			else
			{
				Response.Redirect("index.aspx");
				}
		}

		private void Upload_Click(object sender, System.EventArgs e)
		{
			if(myFile.PostedFile!=null)
			{
				BbsbaseinfoBN baseinfobn=new BbsbaseinfoBN();
				DataTable dt=baseinfobn.BaseinfoList("bbsbaseinfo").Tables[0];
				int sizelimit=Convert.ToInt32(dt.Rows[0]["upfilesize"]);
				//文件名
				string FileName=myFile.PostedFile.FileName;
				//扩展名
				string Extension=System.IO.Path.GetExtension(FileName).ToString();			
				//大小
				int size=Convert.ToInt32(Convert.ToSingle(myFile.PostedFile.ContentLength.ToString())/1024);
				if(size>sizelimit)
					Response.Write("<script>alert('上传文件大小不得超过系统限制!');</script>");
				else
				{
					//计算User当前附件的数目。		
					DataSet ds=addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
					if (ds.Tables["bbsupfile"].Rows[0][0].ToString()!="")
						countbnow=Convert.ToInt32(ds.Tables["bbsupfile"].Rows[0][0]);
					else
						countbnow=0;	
		
					string type=".gif,.jpg,.jpeg,.bmp,.png,.rar,.txt,.doc,.zip";			
					// The lowercased extension is looked up as a substring of this list; when it
					// is not found, nothing is saved and no message is shown.
					int id=type.IndexOf(Extension.ToLower());			
					if(id>=0)
					{			
						//服务器端文件名(隐藏安全隐患)
						//服务器文件名			
						DateTime t=System.DateTime.Now;
						// The name is the current time with spaces, dashes, slashes and colons
						// removed, then a random whole number below 10^13 and the original
						// extension; t.ToString() follows the server culture.
						String newname= t.ToString();
						newname= newname.Replace(" ","");
						newname= newname.Replace("-","").Replace("/","");
						newname= newname.Replace(":","");
						Random f=new Random();
						double ee=f.NextDouble()*10000000000000;			
						newname=newname+(long)ee+Extension;			
					
						//文件目录			
						string uploadnow_date= System.Convert.ToDateTime(System.DateTime.Now).ToString("yyyy");
						string uploadnow_month=System.Convert.ToDateTime(System.DateTime.Now).ToString("MM");			
						// Files go under UploadFile/yyyy-MM/ beside the page, with the folder
						// created on first use each month; the same relative path is stored by
						// AddFile and put into the body.
						string path=Server.MapPath("UploadFile/" + uploadnow_date + "-" + uploadnow_month +"/");
						if(!System.IO.Directory.Exists(path))
							System.IO.Directory.CreateDirectory(path);
						path=path+newname;			
						//存储上传文件
						myFile.PostedFile.SaveAs(path);
			
						//写入数据库信息
						int i=addarticle.AddFile(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString(), uploadnow_date + "-" + uploadnow_month +"/"+ newname,Extension,size);
						PanelUpload.Visible=false;
						PanelCheckResult.Visible=true;
						LabelCheckResult.Text="<font color=red>文件上传成功</font>  ";			
						string type1=".gif,.jpg,.jpeg,.bmp,.png";			
						int id1=type1.IndexOf(Extension.ToLower());			
						// Image extensions become an [IMG] tag; other files become a [URL] link
						// labelled with the generated name, each on a new line.
						if(id1>=0)				
							Content.Text=Content.Text+"\n[IMG]UploadFile/" + uploadnow_date + "-" + uploadnow_month +"/"+newname+"[/IMG]";			
						else				
							Content.Text=Content.Text+"\n[URL=UploadFile/" + uploadnow_date + "-" + uploadnow_month +"/"+newname+"]"+newname+"[/URL]";			
					}		
				}
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Swaps from the result panel back to the upload panel so another file can be chosen.
			PanelUpload.Visible=true;
			PanelCheckResult.Visible=false;
		}

	}			
}
