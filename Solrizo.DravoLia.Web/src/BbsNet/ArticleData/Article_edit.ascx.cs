/*
 * Lets a signed-in user edit the title and body of a forum article and attach uploaded files to
 * it. On first load, Page_Load reads the article named by the aid query value and copies its
 * fields into the form and into the eid and parent labels. It turns away users who are not the
 * author unless AdminCountR or the admin power cookie lets them in. Button1_Click later reads
 * those labels back from view state to save the edit. Upload_Click stores a file on disk, records
 * it through AddFile and appends an UBB tag for it to the body, so the tag is saved with the next
 * edit.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using BbsBN;
using Solrizo.Common;

namespace BbsNet.ArticleData
{
	/// <summary>
	///	Article_edit 的摘要说明。
	/// </summary>
	public class Article_edit : System.Web.UI.UserControl
	{
		protected Label Label1;
		protected Label Label2;
		protected TextBox title;
		protected Label Label7;
		protected Label LabelUpload;
		protected DropDownList DropDownList1;
		protected Button Upload;
		protected Panel PanelUpload;
		protected Label LabelCheckResult;
		protected Button Button2;
		protected Panel PanelCheckResult;
		protected Label Label4;
		protected TextBox Content;
		protected Label Label6;
		protected Button Button1;
		protected HtmlTable TABLE1;
		protected HtmlInputFile myFile;
		protected Label username;
		protected Label eid;
		protected Label parent;
		protected HyperLink HyperLink1;
		protected HyperLink HyperLink2;
		protected Label Label3;
		protected HtmlTable TABLE2;
		protected Label CanUP;
		protected Label LabelCanNO;
		protected Panel PanelUploadNO;

		public MainTable MainTableDetail = new MainTable();
		public AddArticle addarticle = new AddArticle();
		public UbbReplaceA ArticleUbb = new UbbReplaceA();
		public int uploadlimit;
		public int countbnow;
		public int countbnowb;
		public int userpost;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.Cookies["jusername"] == null)
			{
				Response.Redirect("login.aspx");
			}
			if(!IsPostBack)
			{
				// The key handlers click the button through its rendered client id
				// Add_Article1_Button1, so they work only while this control is placed with that
				// id; Enter submits from the title and Ctrl+Enter submits from the body.
				title.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";
				Content.Attributes["onkeydown"]="if (event.ctrlKey &&event.keyCode==13){document.all.Add_Article1_Button1.click();return false;}";
                
				MainTable MT = new MainTable();
				DataSet ds = new DataSet();
				int aid = Convert.ToInt32(Request.QueryString["aid"]);
				// Columns of the first row are read by position: 0 is the title, 1 the body and 2
				// the author; 6 is compared with the id query value; 7 and 8 are copied into eid
				// and parent.
				ds = addarticle.ArticleDet("bbsarticle",aid);

				username.Text = ds.Tables["bbsarticle"].Rows[0][2].ToString();
				title.Text = ds.Tables["bbsarticle"].Rows[0][0].ToString();
				Content.Text = ds.Tables["bbsarticle"].Rows[0][1].ToString();
				eid.Text = ds.Tables["bbsarticle"].Rows[0][7].ToString();
				parent.Text = ds.Tables["bbsarticle"].Rows[0][8].ToString();

				// A non-author passes only when AdminCountR for this board is nonzero or the power
				// cookie is "admin", the article's column 6 equals the id query value, and an
				// article by "admin" is being edited by "admin" itself; each Response.Redirect
				// ends the request.
				if(Request.Cookies["jusername"].Value.ToString()!= ds.Tables["bbsarticle"].Rows[0][2].ToString())
				{
					int ii = MainTableDetail.AdminCountR(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString());
					if(ii == 0 && Request.Cookies["juserpower"].Value.ToString()!= "admin")
					{
						Response.Redirect("error.aspx?errorid=1");
					}
					else
					{
						int id = Convert.ToInt32(Request.QueryString["id"]);
						int NowAid = Convert.ToInt32(ds.Tables["bbsarticle"].Rows[0][6]);
						if (id !=NowAid)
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
			//取得上传文件可占有的最大空间值
			DataSet ds1 = addarticle.UserLock("bbsuser",Request.Cookies["jusername"].Value.ToString());
			// These lookups run on every request, postbacks included; userpost comes from column 2
			// of the user row, and an empty upload sum is read as no uploads.
			userpost = Convert.ToInt32(ds1.Tables["bbsuser"].Rows[0][2]);
			//取得用户已上传的文件大小
			DataSet dsc = addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
			if(dsc.Tables["bbsupfile"].Rows[0][0].ToString() !="")
				countbnowb = Convert.ToInt32(dsc.Tables["bbsupfile"].Rows[0][0]);
			else
				countbnow=0;

			// A user row whose column 0 is not "0" is sent to error page 2, even when the article
			// checks above passed.
			if(ds1.Tables["bbsuser"].Rows[0][0].ToString() !="0")
			{
				Response.Redirect("error.aspx?errorid=2");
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
			this.Upload.Click += new System.EventHandler(this.Upload_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A topic (parent "0") needs a trimmed title of at least 2 characters, and both topics
			// and replies need a trimmed body of 3 to 16239 characters, so a body of "ab" or of
			// 16240 characters is refused with an alert and the response ends.
			if (parent.Text == "0")
			{
				if(title.Text.Trim().Length<2 || Content.Text.Trim().Length<=2 || Content.Text.Trim().Length>=16240)
				{
					Response.Write("<script>alert('请正确填写文章的标题和内容!');history.back();</script>");
					Response.End();
				}
			}
			if (parent.Text != "0")
			{
				if(Content.Text.Trim().Length<=2 || Content.Text.Trim().Length>=16240)
				{
					Response.Write("<script>alert('请正确填写文章的内容!');history.back();</script>");
					Response.End();
				}
			}
			// The row to update comes from the eid label set in Page_Load and kept across the
			// postback in view state; title and body pass through StrEncode before storage.
			int a=addarticle.EditArticle(Convert.ToInt32(eid.Text.Trim()),ArticleUbb.StrEncode(title.Text.Trim()),ArticleUbb.StrEncode(Content.Text.Trim()));
			// A result of 1 swaps the form table for the done table, and a meta refresh returns
			// after 3 seconds to the same aid for a topic or to the parent aid for a reply.
			if (a==1)
			{
				TABLE1.Visible=false;
				TABLE2.Visible=true;
				HyperLink2 .NavigateUrl  = "../forumlist.aspx?id=" + Request.QueryString["id"];
                if(parent.Text == "0")
				{
					HyperLink1 .NavigateUrl  = "../topicshow.aspx?id=" + Request.QueryString["id"] + "&aid=" + Request.QueryString["aid"];
					Response.Write("<meta http-equiv='refresh' content='3;URL=topicshow.aspx?id="+Request.QueryString["id"]+"&aid="+Request.QueryString["aid"]+"'>");
				}
				else
				{
				HyperLink1 .NavigateUrl  = "../topicshow.aspx?id=" + Request.QueryString["id"] + "&aid=" + parent.Text;
					Response.Write("<meta http-equiv='refresh' content='3;URL=topicshow.aspx?id="+Request.QueryString["id"]+"&aid="+parent.Text+"'>");
				}
			}
			else
			{
				// Any result other than 1 sends the user to index.aspx.
				Response.Redirect("index.aspx");
			}
		}

		private void Upload_Click(object sender, System.EventArgs e)
		{
			if(myFile.PostedFile!=null)
			{
				//检查服务器附件大小的系统限制//
				BbsbaseinfoBN Baseinfo = new BbsbaseinfoBN();
				// The upfilesize value from the first base-info row is compared in kilobytes.
				DataTable dtU = Baseinfo.BaseinfoList("bbsbaseinfo").Tables[0]; 
				int fSizeLimit=Convert.ToInt32(dtU.Rows[0]["upfilesize"]); 
				
				//检查文件大小是否超出系统限制，如果超出限制则提示//
				string name = myFile.PostedFile.FileName;
				string fileExtention =System.IO.Path.GetExtension(name).ToString(); 
				// ContentLength is divided by 1024 as a float, and Convert.ToInt32 rounds to the
				// nearest integer with halves going to even: 1536 bytes gives 1.5 and so 2 KB,
				// while 2560 bytes gives 2.5 and so 2 KB.
				int filesize=Convert.ToInt32(Convert.ToSingle(myFile.PostedFile.ContentLength.ToString())/1024);
				if (filesize>fSizeLimit)
				{
					Response.Write("<script>alert('上传文件大小不得超过系统限制!');</script>");
				}
				else
				{ 
					//重新获取当前用户已上传的附件总数//
					DataSet dsc = addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
					if(dsc.Tables["bbsupfile"].Rows[0][0].ToString() !="")
						countbnow = Convert.ToInt32(dsc.Tables["bbsupfile"].Rows[0][0]);
					else
						countbnow=0;		
			
					string allowFileextension=".gif,.jpg,.jpeg,.bmp,.png,.rar,.txt,.doc,.zip";
					// The lowered extension is searched for as a substring of the comma-separated
					// list, and any non-negative position lets the file through.
					int extensionPos=allowFileextension.IndexOf(fileExtention.ToLower());
					
					if(extensionPos>=0)
					{
						//如果文件成功上传,则把文件存到服务器指定的发布位置.
						//以防重名时不覆盖原来上传的文件,将时间和一个随机数的值结合起来作为上传的文件的文件名//
						DateTime dt=System.DateTime.Now;
						// The stored name is the current time from ToString with spaces, dashes,
						// slashes and colons removed, so its form follows the server culture. A
						// random whole number below 10^13 and the original extension are appended
						// to it.
						string  strHz = dt.ToString();
						strHz = strHz.Replace(" ","");
						strHz = strHz.Replace("-","").Replace("/","");
						strHz = strHz.Replace(":","");
						Random ObjRandom = new Random();
						double dblValue = ObjRandom.NextDouble() * 10000000000000;
						strHz = strHz+(long)dblValue + fileExtention;
						
						//建立日期目录//
						string strTempYear=Convert.ToDateTime(System.DateTime.Now).ToString("yyyy");
						string strTempMonth=Convert.ToDateTime(System.DateTime.Now).ToString("MM");
						
						// Files go into an UploadFile/yyyy-MM folder resolved by Server.MapPath
						// relative to the current request, and the folder is created the first
						// time a month is used.
						string strContentFile=Server.MapPath("UploadFile/"+strTempYear+"-"+strTempMonth+"/");
						//判断当月目录是否存在
						if (!System.IO.Directory.Exists(strContentFile)) System.IO.Directory.CreateDirectory(strContentFile);
						strContentFile=strContentFile + strHz;//系统自动保存的上传文件名
						
						myFile.PostedFile.SaveAs (strContentFile);  
						// The stored path is relative to UploadFile and matches the tag appended
						// below; the size is the rounded kilobyte figure computed above.
						int n = addarticle.AddFile(Convert.ToInt32(Request.QueryString["id"]),Request.Cookies["jusername"].Value.ToString(),strTempYear+"-"+strTempMonth+"/"+strHz,fileExtention,filesize);
						
						//显示上传成功摘要
						PanelUpload.Visible=false;
						PanelCheckResult.Visible=true;
						LabelCheckResult.Text="<font color=red>文件上传成功</font>  ";
			
						//插入图片...或超链接地址...
						string allowFileextension2=".gif,.jpg,.jpeg,.bmp,.png";
						int extensionPos2=allowFileextension2.IndexOf(fileExtention.ToLower());
					
						// Image extensions are embedded with an [IMG] tag and other files are
						// linked with [URL]; the tag reaches the database only when the body is
						// saved through Button1_Click.
						if(extensionPos2>=0)
							Content.Text=Content.Text + "\n[IMG]UploadFile/"+strTempYear+"-"+strTempMonth+"/"+strHz+"[/IMG]";
						else 
							Content.Text=Content.Text + "\n[URL=UploadFile/"+strTempYear+"-"+strTempMonth+"/"+strHz+"]"+strHz+"[/URL]";
					}//end suppot upload		  
				} //end fSizeLimit 
			} //end myFile.PostedFile
		}//end void

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Switches back from the upload result to the upload panel so another file can be
			// sent.
			PanelUpload.Visible=true;
			PanelCheckResult.Visible=false;
		}
	}
}
