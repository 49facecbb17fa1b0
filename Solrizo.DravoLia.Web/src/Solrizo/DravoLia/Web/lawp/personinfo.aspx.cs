/*
 * Lets the signed-in lawyer edit their own profile record and replace two pictures. Page_Load
 * fills the inputs from the stored record on first display, and bnSubmit_ServerClick reloads that
 * record, copies the inputs back and saves it. Each upload button saves an image through UploadImg
 * under a fresh name, deletes the previous file with DelImg, and puts the new name in pic1new or
 * pic2new. The new name reaches the database only when the form is later submitted.
 */
namespace Solrizo.DravoLia.Web.lawp
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;

	/// <summary>
	///		personinfo 的摘要说明。
	/// </summary>
	public class personinfo : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txfax;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
        protected System.Web.UI.HtmlControls.HtmlInputFile File2;
		protected System.Web.UI.WebControls.Button bnUpload;
		protected System.Web.UI.WebControls.Button bnUpload2;
		protected System.Web.UI.WebControls.TextBox pic1old;
		protected System.Web.UI.WebControls.TextBox pic1new;
		protected System.Web.UI.WebControls.TextBox pic2old;
		protected System.Web.UI.WebControls.TextBox pic2new;
		protected System.Web.UI.HtmlControls.HtmlInputText txurl;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// CheckFeedback runs in the browser first; if it returns false, the submit is
			// cancelled.
			this.bnSubmit.Attributes.Add("onclick", "return CheckFeedback();");
			// This is set on every request, so the submit and upload handlers always read the
			// current session's lawyer ID.
			Hidden1.Value=Session["Lawyer.ID"].ToString();
			if(!this.Page.IsPostBack)
			{  
				LawyerBN bn=new LawyerBN(this);
				LawyerDT dt=bn.Get(Convert.ToInt32(Hidden1.Value));
				txname.Value=dt.name;
				txaddress.Value=dt.address;
				txtel.Value=dt.phone;
				txfax.Value=dt.fax;
				txurl.Value=dt.url;
				txemail.Value=dt.email;
				txcontent.Value=dt.content;
				// Both boxes start with the stored name: the old one names the file to delete on
				// replacement, the new one the name to save. param1 holds the first picture, logo
				// the second.
				pic1old.Text=pic1new.Text=dt.param1;
				pic2old.Text=pic2new.Text=dt.logo ;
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
            this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
            this.bnUpload.Click += new System.EventHandler(this.bnUpload_Click);
            this.bnUpload2.Click += new System.EventHandler(this.bnUpload2_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			LawyerBN bn=new LawyerBN(this);
			// The record is fetched again, so fields this form does not show keep their stored
			// values when Edit saves it.
			LawyerDT dt=bn.Get(Convert.ToInt32(Hidden1.Value));
			dt.name=txname.Value;
			dt.address=txaddress.Value;
			dt.phone=txtel.Value;
			dt.fax=txfax.Value;
			dt.url=txurl.Value;
			dt.email=txemail.Value;
			dt.content=txcontent.Value;
			dt.param1=pic1new.Text;
			dt.logo=pic2new.Text;	
			bn.Edit(dt);
			CommonDialog.Show("信息维护成功!");

		}

		public void DelImg(TextBox tb)
		{   
			string fileName=tb.Text;
			if(fileName.Trim()!="")
			{
				string baseDir=System.IO.Path.GetFullPath(Server.MapPath(BaseConfManager.GetAppName() + BaseConfManager.GetImagePath()));
				// The trailing separator makes the prefix test below match only inside this
				// directory, not in a sibling folder whose name starts with the same text.
				if(!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
					baseDir=baseDir+System.IO.Path.DirectorySeparatorChar;
				string url=System.IO.Path.GetFullPath(Server.MapPath(BaseConfManager.GetAppName() + BaseConfManager.GetImagePath() + "/" +fileName));
				// The file is deleted only when its resolved path is longer than the directory and
				// begins with it, ignoring case, so "../x.jpg" or the directory itself is left
				// alone.
				if (url.Length>baseDir.Length && String.Compare(url,0,baseDir,0,baseDir.Length,true)==0 && System.IO.File.Exists(url)) 
					System.IO.File.Delete(url);
			}
		}
		public string UploadImg(HtmlInputFile upload)
		{
			if(upload.PostedFile.FileName!=null && upload.PostedFile.FileName!="")
			{
				string fileExtension = "";
				int point=upload.PostedFile.FileName.LastIndexOf (".");
				// The extension is the text after the last dot, lower-cased, so "A.Photo.JPG"
				// gives "jpg"; with no dot, point is -1, the whole name is taken and it fails the
				// check.
				fileExtension = upload.PostedFile.FileName.Substring(point+1).ToLower();

				string newName ="";
				if (fileExtension!="jpg" && fileExtension!="gif") 
				{ Response.Write("<script language=javascript>alert('请选择jpg或gif文件!');</script>");  }
				else 
				{
					if(fileExtension=="jpg" || fileExtension=="gif")
					{ 
						newName = Guid.NewGuid().ToString()+"."+fileExtension; 
						upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName() + BaseConfManager.GetImagePath() + "/" + newName)); 
						CommonDialog.Show("图片上传成功!");
					}	
				}
				return newName;
			}
			else
				return "";
		}


		private void bnUpload_Click(object sender, System.EventArgs e)
		{
			string newName=this.UploadImg(File1);
			// An empty name means nothing was saved, so the old picture and stored name stay as
			// they were.
			if(newName!="")
			{
				this.DelImg(this.pic1old);
				this.pic1new.Text=newName;
			}
		}

		private void bnUpload2_Click(object sender, System.EventArgs e)
		{
			string newName=this.UploadImg(File2);
			if(newName!="")
			{
				this.DelImg(this.pic2old);
				this.pic2new.Text=newName;
			}
		}


	}
}
