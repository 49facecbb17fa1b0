/*
 * Confirms and carries out the deletion of one numbered image of a record. Page_Load maps aboutype
 * to table, key column and folder, as the list page does, and points the back link at the list.
 * Clicking Button1 swaps TABLE1 for TABLE2 and calls AboutFileUp.NewsListImagesU with the id,
 * table and key column. Only when that call returns 1 does it remove <id>_<order>.jpg and show a
 * link back.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;

	public class admin_news_imagesdel : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp(); 
		public int maxnum;
		public string tablename,tablefield,imagefile,aboutype;
		/// <summary>
		/// This runs on every request, including the postback, so the fields that Button1_Click
		/// reads are already set when the click handler runs.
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
			// Convert.ToInt32 on a null string returns 0, so a missing id gives a link with id 0
			// instead of an exception.
			HyperLink2.NavigateUrl = "admin_news_images.aspx?id=" + Convert.ToInt32(Request.QueryString["id"]) +"&aboutype=" + aboutype;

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
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			// Here ToString throws on a missing id or order before anything is changed.
			int id=Convert.ToInt32(Request.QueryString["id"].ToString());
			int order=Convert.ToInt32(Request.QueryString["order"].ToString());
			// The database call comes first. If it returns anything other than 1, the file stays
			// and no message is written.
			int picnewsid=recordup.NewsListImagesU(id,tablename,tablefield);
			if(picnewsid==1)
			{
				// Example path: imagefile ProdClass, id 7 and order 2 give
				// ../../JianImages/ProdClass/7_2.jpg. File.Delete does not throw when the file is
				// already absent.
				System.IO.File.Delete(Server.MapPath("../../JianImages/" + imagefile + "/" + id + "_" + order + ".jpg"));
				Label1.Text= "<a href=admin_news_images.aspx?id=" + id +"&aboutype=" + aboutype + "><font color=red>图片删除成功，请返回..</font></a>";
			}
		}
	}
}
