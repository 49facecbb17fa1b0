/*
 * Confirms and carries out removal of a record's attached file. Page_Load maps aboutype to the
 * table, key field and folder, and reads the file name from the query. Pressing Button1 clears the
 * file reference through NewsListFileE. When that returns 1, it deletes the file from disk and
 * shows a back link.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		admin_news_filedel 的摘要说明。
	/// </summary>
	public class admin_news_filedel : System.Web.UI.Page
	{
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp();
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		public int maxnum;
		public int imageid;
		public string tablename;
		public string tablefield;
		public string imagefile;
		public string aboutype;
		public string filename;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			aboutype=Request.QueryString["aboutype"].ToString();
			filename=Request.QueryString["filename"].ToString();
			// This mapping runs on every request, including the Button1 postback. Button1_Click
			// needs tablename, tablefield and imagefile, and page fields are not kept between
			// requests.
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
			HyperLink2.NavigateUrl="admin_news_file.aspx?id="+Convert.ToInt32(Request.QueryString["id"])+"&aboutype="+aboutype;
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The tables are swapped before the work runs, so the result table shows even when
			// NewsListFileE returns something other than 1.
			TABLE1.Visible= false;
			TABLE2.Visible= true;
			int ImageId=Convert.ToInt32(Request.QueryString["id"].ToString());
			int exit=recordup.NewsListFileE(ImageId,tablename,tablefield);
			if(exit==1)
			{
				// The disk file is removed only after the database call returned 1.
				// Path.GetFileName keeps the last segment of the query value, so "a/b.jpg" becomes
				// "b.jpg" before it is joined to the folder.
				System.IO.File.Delete(Server.MapPath("../../JianImages/"+imagefile+"/"+System.IO.Path.GetFileName(filename)+""));
				Label1.Text="<a href=admin_news_file.aspx?id="+ImageId+"&aboutype="+aboutype+"><font color=red>文件删除成功，请返回..</font></a>";
			}
		}
	}
}
