/*
 * Shows the details of one uploaded forum file chosen by the id in the query string. When the
 * session has adminj, Page_Load runs the D10 rights check. It then reads the file's row through
 * UpfileDet and fills the type, size and date labels. It also builds FileInfor, which holds an
 * inline image for picture types and a link that opens in a new window for anything else.
 * HyperLink2 leads to the delete page for the same id.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class admin_bbs_file_detail : parentpage
	{
		protected System.Web.UI.WebControls.Label fdate;
		protected System.Web.UI.WebControls.Label label3;
		protected System.Web.UI.WebControls.Label fsize;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.Label ftype;
		protected System.Web.UI.WebControls.Label label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		public BbsBN.AboutBBS recordlist = new BbsBN.AboutBBS();
		/// <summary>
		/// Set by Page_Load to either an img tag or a link pointing at the stored file under
		/// ../UploadFile.
		/// </summary>
		public string FileInfor;
		//获得文件类型
		protected string getfiletype(string strfiletype)
		{
			string imagetypes=".gif,.jpg,.jpeg,.bmp,.png";
			// This is a substring search in the list. .JPG matches after ToLower, but so does a
			// fragment such as .jp, and an empty string gives index 0 and counts as an image.
			int i=imagetypes.IndexOf(strfiletype.ToLower());
			if(i>=0)return "图片集";
			else return "文件集";
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["adminj"]!=null)
			{
				BbsBN.AboutCheck PowerCheck=new BbsBN.AboutCheck("D10",Session["admincheck"].ToString(),Session["adminj"].ToString(),Session["adminchannel"].ToString(),Session["adminpower"].ToString(),Session.SessionID.ToString());				
			}
			DataSet ds=new DataSet();
			ds=recordlist.UpfileDet(Convert.ToInt32(Request.QueryString["id"]),"bbsupfile");
			// Columns used from row 0: 0 is the id, 3 is the stored file name, 4 is the value
			// passed to getfiletype, 5 is the size and 6 is the date.
			ftype.Text=getfiletype(ds.Tables["bbsupfile"].Rows[0][4].ToString());
			fsize.Text=ds.Tables["bbsupfile"].Rows[0][5].ToString()+"<B>B</B>";
			fdate.Text=ds.Tables["bbsupfile"].Rows[0][6].ToString();
			HyperLink2.NavigateUrl="admin_bbs_file_del.aspx?id="+ds.Tables["bbsupfile"].Rows[0][0].ToString();
			// This compares against the text getfiletype just returned, which decides between
			// inline display and a plain link.
			if(ftype.Text=="图片集")
			FileInfor="<img src=../UploadFile/"+ds.Tables["bbsupfile"].Rows[0][3].ToString()+" > ";
			else
			FileInfor="<a href=../UploadFile/"+ds.Tables["bbsupfile"].Rows[0][3].ToString()+" target=_blank>[点击浏览该文件]</a>";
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
