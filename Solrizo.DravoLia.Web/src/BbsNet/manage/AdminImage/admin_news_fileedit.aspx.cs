/*
 * Replaces the file attached to a news, product or popup record. Page_Load maps aboutype to the
 * table, key field and folder, and reads the record's id and current file name. Upload_ServerClick
 * refuses server-script file types and saves the posted file under a new time-plus-random name. It
 * then deletes the old file and stores the new name through NewsListFile, redirecting to
 * index.aspx if that does not return 1.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		admin_news_fileedit 的摘要说明。
	/// </summary>
	public class admin_news_fileedit : System.Web.UI.Page
	{
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp();
		public int imageid;
		public int picnum;
		public int maxnum;
		public string tablename;
		public string tablefield;
		public string imagefile;
		public string aboutype;
		public string filename;
		protected System.Web.UI.WebControls.Label LabelError;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlInputFile myFile;
		protected System.Web.UI.HtmlControls.HtmlInputButton Upload;

		public string newname;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			aboutype=Request.QueryString["aboutype"].ToString();
			// This query id is replaced by column 0 of the looked-up row a few lines below.
			imageid=Convert.ToInt32(Request.QueryString["id"].ToString());
			if(aboutype=="1")
			{
				tablename="News_List";
				tablefield="NewsId";
				imagefile="AboutNewsFile";
				maxnum=5;
			}
			if(aboutype=="2")
			{
				tablename="Prod_List";
				tablefield="ProdId";
				imagefile="ProdListFile";
				maxnum=1;
			}
			if(aboutype=="3")
			{
				tablename="Site_Winpop";
				tablefield="WinpopId";
				imagefile="WinpopFile";
				maxnum=1;
			}
			// The lookup runs again on the upload postback, which is how the click handler gets
			// filename, tablename and imagefile.
			DataSet ds = new DataSet();
			ds = recordup.NewsListF(Convert.ToInt32(Request.QueryString["id"]),tablename,tablefield);
			imageid=Convert.ToInt32(ds.Tables[tablename].Rows[0][0].ToString());
			filename=ds.Tables[tablename].Rows[0][1].ToString();
			HyperLink2.NavigateUrl="admin_news_file.aspx?id="+imageid+"&aboutype="+aboutype;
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
			this.Upload.ServerClick += new System.EventHandler(this.Upload_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Upload_ServerClick(object sender, System.EventArgs e)
		{
			// Nothing happens when no file was chosen or the posted file is empty.
			if (myFile.PostedFile!=null && myFile.PostedFile.ContentLength>0)
			{
				string pathfileName=myFile.PostedFile.FileName;     //获取远程文件路径 
				string extension=System.IO.Path.GetExtension(pathfileName).ToString();
				// The check runs on the client-supplied path before anything is written to disk.
				if(BbsBN.AboutFileUp.IsServerScript(pathfileName))
				{
					LabelError.Text="<font color=red>不允许上传该类型的文件</font>";
					return;
				}
				DateTime datetime = System.DateTime.Now;
				// DateTime.ToString follows the current culture. Removing spaces, '-', '/' and ':'
				// joins the date and time parts into one run, which may still hold culture text
				// such as an AM/PM marker.
				newname = datetime.ToString();
				newname = newname.Replace(" ","");
				newname = newname.Replace("-","").Replace("/","");
				newname = newname.Replace(":","");
				System.Random MyRand;
				MyRand = new Random();
				double myRnd;
				// NextDouble is in [0,1), so the cast gives a whole number from 0 up to just under
				// 10^13, at most 13 digits. It goes in front of the original extension.
				myRnd = MyRand.NextDouble() * Math.Pow(10,13);   
				newname = newname + (long)myRnd+extension;
				string filepath=Server.MapPath("../../JianImages/"+imagefile+"/");
				filepath+=newname;
				// The new file is saved before the old one is deleted, so an exception from SaveAs
				// leaves the old file untouched.
				myFile.PostedFile.SaveAs(filepath);
				// File.Delete does not throw when the named file does not exist.
				System.IO.File.Delete(Server.MapPath("../../JianImages/"+imagefile+"/"+filename+""));
				LabelError.Text="<a href=admin_news_file.aspx?id="+imageid+"&aboutype="+aboutype+"><font color=red>文件编辑成功，请返回..</font></a>";
				int exit;
				// A result of 1 keeps the success link. Any other result redirects to index.aspx
				// after the new file is saved and the old one deleted.
				exit=recordup.NewsListFile(imageid,tablename,tablefield,newname);
				if(exit==1)
				{
					LabelError.Text="<a href=admin_news_file.aspx?id="+imageid+"&aboutype="+aboutype+"><font color=red>文件编辑成功，请返回..</font></a>";
				}
				else
				{
					Response.Redirect("index.aspx");
				}
			}
		}
	}
}
