/*
 * Deletes one uploaded forum file after the admin confirms. When the session has adminj, Page_Load
 * runs the D10 rights check. It also points HyperLink1 back to the list at the page given in the
 * query string. Button1_Click looks the file up by id, removes it from ../UploadFile using the
 * stored name in column 3, and then deletes its record with DelFileDet.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class admin_bbs_file_del : parentpage
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Button Button1;
		public BbsBN.AboutBBS recordlist = new BbsBN.AboutBBS();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["adminj"]!=null)
			{
				// This also needs admincheck, adminchannel and adminpower in the session, or
				// ToString throws.
				BbsBN.AboutCheck PowerCheck=new BbsBN.AboutCheck("D10",Session["admincheck"].ToString(),Session["adminj"].ToString(),Session["adminchannel"].ToString(),Session["adminpower"].ToString(),Session.SessionID.ToString());				
			}
			HyperLink1.NavigateUrl= "admin_bbs_file.aspx?page="+Request.QueryString["page"];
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
			HyperLink2.Visible=true;
			Button1.Visible=false;
			DataSet ds=new DataSet();
			// Row 0 must exist, so an unknown id throws here before the file or the record is
			// touched.
			ds=recordlist.UpfileDet(Convert.ToInt32(Request.QueryString["id"]),"bbsupfile");
            // The file is removed first. If Delete throws, DelFileDet is never reached and the
            // record remains.
            System.IO.File.Delete(Server.MapPath("../UploadFile/"+ds.Tables["bbsupfile"].Rows[0][3].ToString()));
			int channeldel=recordlist.DelFileDet(Convert.ToInt32(Request.QueryString["id"]));
		}
	}
}
