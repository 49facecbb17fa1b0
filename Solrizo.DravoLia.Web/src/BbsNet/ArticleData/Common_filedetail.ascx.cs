/*
 * Shows details of one uploaded file: type, size, date, a delete link and either an inline image
 * or a link. Page_Load reads the upload record by the query-string id after checking the login
 * cookie. getfiletype classifies the extension. That label then decides whether FileInfor holds
 * image markup or link markup.
 */
using System;
using System.Data;
using BbsBN;

namespace BbsNet.ArticleData {
	/// <summary>
	///		filedetail 的摘要说明。
	/// </summary>
	public class filedetail : System.Web.UI.UserControl {
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Image ImageUpload;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label label1;
		protected System.Web.UI.WebControls.Label ftype;
		protected System.Web.UI.WebControls.Label label2;
		protected System.Web.UI.WebControls.Label fsize;
		protected System.Web.UI.WebControls.Label label3;
		protected System.Web.UI.WebControls.Label fdate;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		public AboutUser mainboard = new AboutUser();
		public string FileInfor;
		
		/// <summary>
		/// The lower-cased extension is searched as a substring of the list: ".JPG" becomes ".jpg",
		/// found, giving the picture label; ".txt" gives -1 and the file label. An empty extension
		/// matches at index 0 and counts as a picture.
		/// </summary>
		protected string getfiletype(string strfiletype) {
			string fileformat=".gif,.jpg,.jpeg,.bmp,.png";
			int state=fileformat.IndexOf(strfiletype.ToLower());
			if(state>=0) {
				return "图片";
			}
			return "文件";
		}
		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(Request.Cookies ["jusername"] == null){					
				Response.Redirect("login.aspx");
			}else {
				DataSet dsUs=new DataSet();
				dsUs=mainboard.UpfileDet(Convert.ToInt32(Request.QueryString["id"]),"bbsupfile");
				ftype.Text=getfiletype(dsUs.Tables["bbsupfile"].Rows[0][4].ToString());			
				// Column 5 is the size shown in bytes; column 6 the date; column 4 the extension
				// passed to getfiletype.
				fsize.Text=dsUs.Tables["bbsupfile"].Rows[0][5].ToString()+"<B>B</B>";
				fdate.Text=dsUs.Tables["bbsupfile"].Rows[0][6].ToString();
				// The delete link carries the record id from column 0 to the filedel page.
				HyperLink1.NavigateUrl="../filedel.aspx?id="+dsUs.Tables["bbsupfile"].Rows[0][0].ToString();
				// The branch compares the label text, so it must stay in step with the string
				// getfiletype returns.
				if(ftype.Text=="图片") {
					FileInfor="<img src=UploadFile/"+dsUs.Tables["bbsupfile"].Rows[0][3].ToString()+" > ";
				} else {
					FileInfor="<a href=UploadFile/"+dsUs.Tables["bbsupfile"].Rows[0][3].ToString()+" target=_blank>[点击浏览该文件]</a>";
				}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
