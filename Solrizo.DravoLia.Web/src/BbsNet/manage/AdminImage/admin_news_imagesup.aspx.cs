/*
 * Adds one more image to a record. Page_Load maps aboutype to table, key column, folder and cap.
 * It then reads an id and the current picture count from AboutFileUp.NewsListD. The click handler
 * saves an uploaded .jpg as <id>_<count+1>.jpg and calls NewsListImages. When that returns 1 it
 * shows a success link, and otherwise it redirects to index.aspx. The stored count therefore
 * decides the number given to the next file.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Data; 
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;

	public class admin_news_imagesup : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile myFile;
		protected System.Web.UI.HtmlControls.HtmlInputButton Upload;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Label LabelError;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp(); 
		public int imageid,picnum,maxnum;
		public string tablename,tablefield,imagefile,aboutype;
		/// <summary>
		/// This runs on every request, including the upload postback, so imageid and picnum are
		/// freshly read when Upload_ServerClick builds the file name.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			aboutype=Request.QueryString["aboutype"].ToString();
			if (aboutype=="1")
			{  
				tablename="News_List";
				tablefield="NewsId";
				imagefile="aboutnews";
				maxnum=5;
			}   
			if (aboutype=="2")
			{  
				tablename="Prod_Class";
				tablefield="ProdClassId";
				imagefile="ProdClass";
				maxnum=2;
			}
			if (aboutype=="3")
			{  
				tablename="Prod_List";
				tablefield="ProdId";
				imagefile="ProdList";
				maxnum=2;
			}
			if (aboutype=="4")
			{  
				tablename="News_Class";
				tablefield="NewsClassId";
				imagefile="NewsClass";
				maxnum=2;
			}
			if (aboutype=="5")
			{  
				tablename="bbsforum";
				tablefield="MainId";
				imagefile="BBSMainType";
				maxnum=1;
			}
			DataSet ds=new DataSet();
			ds=recordup.NewsListD(Convert.ToInt32(Request.QueryString["id"]),tablename,tablefield);
			// Only the first row is read. Column 0 gives the id used in file names, and column 1
			// gives the picture count. A result with no rows throws here.
			imageid = Convert.ToInt32(ds.Tables[tablename].Rows[0][0].ToString());
			picnum = Convert.ToInt32(ds.Tables[tablename].Rows[0][1].ToString());
			HyperLink2.NavigateUrl = "admin_news_images.aspx?id=" + imageid +"&aboutype=" + aboutype;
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
			this.Upload.ServerClick += new System.EventHandler(this.Upload_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Upload_ServerClick(object sender, System.EventArgs e)
		{
			if (myFile.PostedFile!=null)
			{	//取得文件名
				string myfilename=myFile.PostedFile.FileName;
				string myfileextension=System.IO.Path.GetExtension(myfilename).ToString();
				// The check ignores letter case and looks only at the client file name's
				// extension. Any other extension shows a link back to this page.
				if (String.Compare(myfileextension,".jpg",true)==0)
				{	
					// Example: imageid 7 with picnum 2 writes 7_3.jpg, the next number after the
					// existing 1-based sequence.
					string strpic=Server.MapPath("../../JianImages/" + imagefile + "/") + imageid + "_" + (picnum + 1) +".jpg";

					//with full path  上传文件
					myFile.PostedFile.SaveAs(strpic);
					LabelError.Text = "<a href=admin_news_images.aspx?id=" + imageid +"&aboutype=" + aboutype + "><font color=red>图片上传成功，请返回..</font></a>";
					// The file is already saved before NewsListImages is called. A result other
					// than 1 therefore redirects away with the new file left on disk.
					int picnewsid=recordup.NewsListImages(imageid,tablename,tablefield);
					if(picnewsid==1)
					{
						LabelError.Text= "<a href=admin_news_images.aspx?id=" + imageid +"&aboutype=" + aboutype + "><font color=red>图片上传成功，请返回..</font></a>";
					}
					else
						Response.Redirect ("index.aspx");
				}
				else
					LabelError.Text = "<font color=red>上传失败，上传支持格式：JPG" + "<a href=admin_news_imagesup.aspx?id=" + imageid + "&aboutype=" + aboutype +">" + "<font color=red>重新上传..</font></a></font>";
			}
		}
	}
}
