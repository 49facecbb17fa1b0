/*
 * Admin page that shows the file attached to one news, product or popup record. The aboutype query
 * value picks the table, the key column and the folder under JianImages. The record's id and
 * stored file name are then read. If a name exists, the file panel with view, edit and delete
 * links is shown. Otherwise TABLE1 and the upload link are shown.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		admin_news_file 的摘要说明。
	/// </summary>
	public class admin_news_file : System.Web.UI.Page
	{
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp();
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label LabelPic;
		protected System.Web.UI.WebControls.Panel PanelImages;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		public int imageid;
		public string filename;
		public int maxnum;
		public string tablename;
		public string tablefield;
		public string imagefile;
		public string aboutype;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			aboutype=Request.QueryString["aboutype"].ToString();
			// Values 1, 2 and 3 each set all four fields. Any other value leaves tablename,
			// tablefield and imagefile null.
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
			DataSet ds = new DataSet();
			ds = recordup.NewsListF(Convert.ToInt32(Request.QueryString["id"]),tablename,tablefield);
			// Column 0 is the record id and column 1 the stored file name. An empty name means no
			// file is attached.
			imageid=Convert.ToInt32(ds.Tables[tablename].Rows[0][0].ToString());
			filename=ds.Tables[tablename].Rows[0][1].ToString();
			// The upload link carries the same id and aboutype, so the upload page resolves the
			// same table and folder.
			HyperLink2.NavigateUrl="admin_news_fileup.aspx?id="+imageid+"&aboutype="+aboutype;
			if(filename!="")
			{
				PanelImages.Visible=true;
				TABLE1.Visible=false; 
			}
			else
			{
				PanelImages.Visible=false;
				TABLE1.Visible=true; 
			}
			// With a file present, the upload link is hidden as well as TABLE1.
			if(filename!="")
			{
				HyperLink2.Visible=false;
			}
			//绑定
			{
				LabelPic.Text="<TABLE borderColor=#6595d6 cellSpacing=0 cellPadding=2 width=97% border=1>";
				LabelPic.Text+="<TR>";
				LabelPic.Text+="<TD width=50% align=center>文件浏览：<a href='../../JianImages/"+imagefile+"/"+filename+"' target=_blank>"+filename+"</a> </TD>";
				// The delete link passes the file name in the query, because the delete page takes
				// it from there rather than from the database.
				LabelPic.Text+="<TD width=30% align=left><a href=admin_news_fileedit.aspx?id="+imageid+"&aboutype="+aboutype+">[编辑]</a><a href=admin_news_filedel.aspx?id="+imageid+"&aboutype="+aboutype+"&filename="+filename+">[删除]<a></TD>";
				LabelPic.Text+="</TR>";
				LabelPic.Text+="</TABLE>";
				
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
