/*
 * Renders a forum topic and a paged list of its replies. Page_Load reads aid and id from the query
 * string and fills the topic fields from the first row that ArticleDet returns. It then calls
 * AddArticleNum with aid and sets the pager's RecordCount from ArticleCountR. DataBindA fetches
 * one page of replies by offset and size and writes the pager summary; it runs on first load and
 * on every PageChanged.
 */
using BbsBN;
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace BbsNet.ArticleData
{
	public class Article_Det : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label title;
		protected System.Web.UI.WebControls.Label content;
		protected System.Web.UI.WebControls.Label author;
		protected System.Web.UI.WebControls.Label date;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label7;
		public int aid;
		public int id;
	
		DataSet ds=new DataSet();
		DataSet dsReply=new DataSet();
	    MainTable ArticleDetail=new MainTable();
	    MainTable ArticleReply=new MainTable();
	    MainTable Article=new MainTable();
		public UbbReplaceA ArticleUbb=new UbbReplaceA();

		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label UserSignMain;
		protected System.Web.UI.WebControls.Label UserPower;
		protected System.Web.UI.WebControls.Label UserPost;


		/// <summary>
		/// Maps a UserLevel string to a bold HTML label: "1" and "2" each have their own label, and
		/// every other value, including empty, gets the default one.
		/// </summary>
		public string GetPower(string power)
		{
			switch (power)
			{
				case "1": 
					return "<B>版主</B>";
				case "2": 
					return "<B>总版主</B>";
				default:
					return "<B>普通</B>";
			}
		}

		protected System.Web.UI.HtmlControls.HtmlImage IMG1;
		public int currentpage;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//显示发布时表头
			if (Request.QueryString["page"]=="1" || Request.QueryString["page"]==null)
				Table1.Visible=true;
			//返回当前主题帖子内容.(分页版块)
			aid=Convert.ToInt32(Request.QueryString["aid"]);
			id=Convert.ToInt32(Request.QueryString["id"]);
			// Only row 0 of bbsarticle is read; columns 0, 1, 2, 5 and 10 are taken by position
			// and the user fields by name, so the query's column order matters.
			ds=ArticleDetail.ArticleDet("bbsarticle",aid);			
			// The title goes through StrDecode and then HtmlEncode, while the body and signature
			// go through UbbReplace instead.
			title.Text=HttpUtility.HtmlEncode(ArticleUbb.StrDecode(ds.Tables["bbsarticle"].Rows[0][0].ToString()));
			content.Text=ArticleUbb.UbbReplace(ds.Tables["bbsarticle"].Rows[0][1].ToString());
			author.Text=ds.Tables["bbsarticle"].Rows[0][2].ToString();
			date.Text=ds.Tables["bbsarticle"].Rows[0][5].ToString();
			UserSignMain.Text=ArticleUbb.UbbReplace(ds.Tables["bbsarticle"].Rows[0][10].ToString());
			UserPost.Text=ds.Tables["bbsarticle"].Rows[0]["UserPost"].ToString();
			UserPower.Text=GetPower(ds.Tables["bbsarticle"].Rows[0]["UserLevel"].ToString());
			IMG1.Src="../"+ds.Tables["bbsarticle"].Rows[0]["UserImages"].ToString();
			
			int i=0;
            AddArticle aba=new AddArticle();
            i=aba.AddArticleNum(Convert.ToInt32(Request.QueryString["aid"]));
			//分页
			AspNetPager1.RecordCount=Article.ArticleCountR(aid);
			// With zero replies the grid and pager are hidden, but DataBindA still runs on first
			// load.
			if(AspNetPager1.RecordCount==0)
			{
				DataGrid.Visible=false;
				AspNetPager1.Visible=false;
			}
			if(!this.IsPostBack)
				this.DataBindA();	
		}

		public void DataBindA()
		{
			//分页并传送参数
			int pagesize=AspNetPager1.PageSize*(AspNetPager1.CurrentPageIndex-1);
			int pageszise2=AspNetPager1.PageSize;
			dsReply=ArticleReply.ArticleDetReply("bbsarticle",pagesize,pageszise2,aid);
			DataGrid.DataSource=dsReply.Tables["bbsarticle"]; 
			DataGrid.DataBind();			
			AspNetPager1.CustomInfoText="记录总数：<b>"+AspNetPager1.RecordCount+"</b>";
			AspNetPager1.CustomInfoText+=" 总页数：<b>"+AspNetPager1.PageCount+"</b>";
			AspNetPager1.CustomInfoText+=" 当前页：<font color=\"red\"><b>"+AspNetPager1.CurrentPageIndex+"</b></font>";
	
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
			this.DataGrid.SelectedIndexChanged += new System.EventHandler(this.DataGrid_SelectedIndexChanged);
			this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The new index must be stored before DataBindA, because DataBindA reads
			// CurrentPageIndex to compute the offset.
			AspNetPager1.CurrentPageIndex=e.NewPageIndex;
			currentpage=e.NewPageIndex;
			DataBindA();
		}
	}
}
