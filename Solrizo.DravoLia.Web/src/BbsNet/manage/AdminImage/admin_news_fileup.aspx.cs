/*
 * Attaches an uploaded file to one record. Page_Load maps the aboutype query value 1, 2 or 3 to a
 * table, key column and folder under JianImages. Upload_ServerClick saves the posted file in that
 * folder under a new name and stores the name through AboutFileUp.NewsListFile for the record
 * given by id. A result of 1 shows a link back to the file list; any other result redirects to
 * index.aspx.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		admin_news_fileup：给还没有附件的记录上传附件（admin_news_file.aspx 链接到这里；更换已有附件用 admin_news_fileedit.aspx）。
	/// </summary>
	public class admin_news_fileup : System.Web.UI.Page
	{
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp();
		public int imageid;
		public string tablename;
		public string tablefield;
		public string imagefile;
		public string aboutype;
		protected System.Web.UI.WebControls.Label LabelError;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.HtmlControls.HtmlInputFile myFile;
		protected System.Web.UI.HtmlControls.HtmlInputButton Upload;

		/// <summary>
		/// Runs on every request, postbacks included, and before the click handler, so tablename,
		/// tablefield and imagefile are already set when Upload_ServerClick reads them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			aboutype=Request.QueryString["aboutype"].ToString();
			imageid=Convert.ToInt32(Request.QueryString["id"].ToString());
			if(aboutype=="1")
			{
				tablename="News_List";
				tablefield="NewsId";
				imagefile="AboutNewsFile";
			}
			if(aboutype=="2")
			{
				tablename="Prod_List";
				tablefield="ProdId";
				imagefile="ProdListFile";
			}
			if(aboutype=="3")
			{
				tablename="Site_Winpop";
				tablefield="WinpopId";
				imagefile="WinpopFile";
			}
			HyperLink2.NavigateUrl="admin_news_file.aspx?id="+imageid+"&aboutype="+aboutype;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Upload.ServerClick += new System.EventHandler(this.Upload_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Upload_ServerClick(object sender, System.EventArgs e)
		{
			if (myFile.PostedFile!=null)
			{
				if(BbsBN.AboutFileUp.IsServerScript(myFile.PostedFile.FileName))
				{
					LabelError.Text="<font color=red>不允许上传该类型的文件</font>";
					return;
				}
				// The name is the local time as fourteen digits, then a random number below 100000
				// with no padding, then the original extension; only the extension of the client's
				// file name is kept.
				string newname=DateTime.Now.ToString("yyyyMMddHHmmss")+new Random().Next(100000)+System.IO.Path.GetExtension(myFile.PostedFile.FileName);
				myFile.PostedFile.SaveAs(Server.MapPath("../../JianImages/"+imagefile+"/")+newname);
				if(recordup.NewsListFile(imageid,tablename,tablefield,newname)==1)
					LabelError.Text="<a href=admin_news_file.aspx?id="+imageid+"&aboutype="+aboutype+"><font color=red>文件上传成功，请返回..</font></a>";
				else
					Response.Redirect("index.aspx");
			}
		}
	}
}
