/*
 * Shows the user's uploaded files in a paged grid with a usage figure. Page_Load reads the user
 * row and the summed upload figure and sets percentb to that sum over a quota of userpost × 5 ×
 * 1024. It then sets the pager total from UpfileCount and binds one page through UpfileRepeater.
 * getfilename and getfiletype format each stored row for the grid.
 */
namespace BbsNet.ArticleData
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;
	/// <summary>
	///		userboard_uploadfile 的摘要说明。
	/// </summary>
	public class userboard_uploadfile : System.Web.UI.UserControl
	{
		protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		private DataSet dsReapter = new DataSet();
		public BbsBN.AboutUser mainboard = new BbsBN.AboutUser();
		public BbsBN.AddArticle addarticle = new BbsBN.AddArticle();
		public string percentb;
		public int countbnow;   //当前文件总大小
		public int userpost;
		protected System.Web.UI.WebControls.Label LabelUpload;
		protected String getfilename(string strfilename)
		{
			// Returns the part after the first '/', so a stored path yyyy-MM/name gives name; a
			// path with no '/' throws IndexOutOfRangeException.
			string file = strfilename;
			string[] aa = file.Split('/');
			return aa[1];
		}

		protected String getfiletype(string strfiletype)
		{
			string exl = ".gif,.jpg,.jpeg,.bmp,.png";
			// Image extensions give the picture label and everything else the file label, using
			// the same substring search in a joined list as the upload check.
			int imgExl = exl.IndexOf(strfiletype.ToLower());
			if(imgExl>=0)
				return "图片";
			else
				return "文件";
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Cookies["jusername"] == null) Response.Redirect("login.aspx");	
			DataSet ds = addarticle.UserLock("bbsuser",Request.Cookies["jusername"].Value.ToString());
			userpost = Convert.ToInt32(ds.Tables["bbsuser"].Rows[0][2]);
			DataSet ds1 = addarticle.AddFileBCount(Request.Cookies["jusername"].Value.ToString(),"bbsupfile");
			// When no sum is returned, percentb is fixed at "1%".
			if (ds1.Tables["bbsupfile"].Rows[0][0].ToString() != "")
			{
				countbnow = Convert.ToInt32(ds1.Tables["bbsupfile"].Rows[0][0]);
				// With userpost 2 the quota is 10240; a sum of 5120 gives 0.5, which the "p"
				// format shows as 50 percent with two decimals.
				percentb = (Convert.ToDouble(countbnow)/(userpost * 5 * 1024)).ToString("p");
			}
			else
				percentb = "1%";
			AspNetPager1.RecordCount = mainboard.UpfileCount(Request.Cookies["jusername"].Value.ToString());
			DataBindA();
		}

		public void DataBindA()   
		{
			// With PageSize 10 on page 4, fromR is 30.
			int fromR = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex-1);
			int pageSize = AspNetPager1.PageSize;
			dsReapter = mainboard.UpfileRepeater("bbsupfile",fromR,pageSize,Request.Cookies["jusername"].Value.ToString());    
			DataGrid.DataSource = dsReapter.Tables["bbsupfile"];
			DataGrid.DataBind();
			//page
			AspNetPager1.CustomInfoText="记录总数：<b>" + AspNetPager1.RecordCount.ToString() + "</b>";
			AspNetPager1.CustomInfoText+=" 总页数：<b>" + AspNetPager1.PageCount.ToString() + "</b>";
			AspNetPager1.CustomInfoText+=" 当前页：<font color=\"red\"><b>"+ AspNetPager1.CurrentPageIndex.ToString() +"</b></font>";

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
			this.AspNetPager1.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.AspNetPager1_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion



		private void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			AspNetPager1.CurrentPageIndex = e.NewPageIndex;
			DataBindA();
		}
	}
}
