/*
 * Lists the pictures attached to the record given by the "sid" request value and lets the record's
 * owning company upload a new jpg or gif. The sid is copied into a hidden field so that postbacks
 * reuse it. Page_Load binds the list on first load, and the upload handler saves the file, adds a
 * picture row, then rebinds.
 */
using System.Data;
using System.Data.SqlClient;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
using Solrizo.Common;

namespace Solrizo.DravoLia.Web.zhuang
{
	/// <summary>
	/// Summary description for editpic.
	/// </summary>
	public class picmanage : parentpage
	{
		protected System.Web.UI.WebControls.Button bnUp;
		protected System.Web.UI.HtmlControls.HtmlInputFile upload;
		protected System.Web.UI.WebControls.DataList dlHuxing;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSid;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
			{
				hidSid.Value=Request["sid"].ToString();
			}
			if(!this.Page.IsPostBack)
			{
				ShowImage();
			}

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
			this.bnUp.Click += new System.EventHandler(this.bnUp_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		public void ShowImage()
		{
			JiazhuangpicBN jz=new JiazhuangpicBN(this.Page);
			int sidNumber;
			// If the value does not parse, sidNumber stays 0 and the filter becomes " jiazhsid=0
			// ".
			int.TryParse(hidSid.Value,out sidNumber);
			jz.Filter=" jiazhsid="+sidNumber.ToString()+" ";
			DataTable d = jz.GetList();
			dlHuxing.DataSource=d;
			this.Page.DataBind();
		}
		private void bnUp_Click(object sender, System.EventArgs e)
		{
			// Redirects unless the record's companysid equals the company id held in session.
			if(new JiazhuangBN(this.Page).Get(System.Convert.ToInt32(hidSid.Value)).companysid!=System.Convert.ToInt32(Session["Company.ID"]))
			{
				Response.Redirect("laylist.aspx");
				return;
			}
			if(upload.PostedFile.FileName!=null&&upload.PostedFile.FileName!="")
			{
				string ext="";
				int index=upload.PostedFile.FileName.LastIndexOf(".");
				// The extension is the lowercased text after the last dot, so "Photo.JPG" gives
				// "jpg"; a name with no dot yields the whole name.
				ext=upload.PostedFile.FileName.Substring(index+1).ToLower();
				if(ext!="jpg"&&ext!="gif")
				{
					Response.Write("<script language=javascript>alert('请选择jpg或gif文件!');</script>");					
				}
				else
					if(ext=="jpg"||ext=="gif")
				{
					// A new GUID name keeps uploads from overwriting each other, and this name is
					// what the row stores.
					string path=System.Guid.NewGuid().ToString()+"."+ext;
			
					upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName()+BaseConfManager.GetKeyValue("imagePath")+"/"+path));
					JiazhuangpicBN jpbn=new JiazhuangpicBN(this.Page);
					JiazhuangpicDT jpdt=new JiazhuangpicDT();
					jpdt.name=path;
					jpdt.jiazhsid=System.Convert.ToInt32(hidSid.Value);
					jpbn.Add(jpdt);
					// Rebinds so the new picture shows on this response.
					ShowImage();
				}
			}
            else CommonDialog.Show("请选择文件!");	
		}
	}
}
