/*
 * Admin page for replacing the image or Flash file shown in an ad slot. Picking a type in dltype
 * fills dllanmu with that type's slots. Picking a slot loads its stored type, file path and size
 * into the form. Button2 then uploads the new file, deletes the old one named in txoldfile, and
 * saves the edited record through AdmanageBN. The slot must be picked before the button is used,
 * since both the deletion and the record lookup read what that selection filled in.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;
using System.IO;
using System.Runtime.InteropServices;

namespace Solrizo.DravoLia.Web.manage.admanage
{
	/// <summary>
	/// adlist 的摘要说明。
	/// </summary>
	public class adlist : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dllanmu;
		protected System.Web.UI.WebControls.TextBox txoldfile;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the handlers are attached before the
		/// page raises Load and the postback events.
		/// </summary>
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
			this.dltype.SelectedIndexChanged += new System.EventHandler(this.dltype_SelectedIndexChanged);
			this.dllanmu.SelectedIndexChanged += new System.EventHandler(this.dllanmu_SelectedIndexChanged);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The rows returned for the chosen type feed the slot list: beizhu becomes the visible
		/// text and sid the value that later handlers convert to an int.
		/// </summary>
		private void dltype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AdmanageBN bn = new AdmanageBN(this.Page);
			bn.Querytype(Convert.ToInt32(this.dltype.SelectedValue));
			DataTable dt = bn.GetList();
			this.dllanmu.DataSource = dt;
			this.dllanmu.DataTextField = "beizhu";
			this.dllanmu.DataValueField = "sid";
			// This binds the whole page, so any other bound controls on it are rebound as well.
			this.Page.DataBind();
		}
   
		/// <summary>
		/// The old file path goes into txoldfile, so a later upload can delete the file this slot
		/// used before.
		/// </summary>
		private void dllanmu_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AdmanageBN bn = new AdmanageBN(this.Page);
			AdmanageDT dt = bn.Get(Convert.ToInt32(this.dllanmu.SelectedValue));
			this.RadioButtonList1.SelectedValue= dt.adtype.ToString();
			this.txoldfile.Text = dt.filename;
			this.txwidth.Text = dt.width.ToString();
			this.txheight.Text = dt.height.ToString();
		}  
		
		//删除原来文件
		public void DelImg(TextBox tb) 
		{
			string oldimage = tb.Text;
			if(oldimage.Trim()!="")
			{
				// Both paths are made absolute, so that a stored name containing ".." is resolved
				// before the folder check.
				string OldImage = System.IO.Path.GetFullPath(Server.MapPath(BaseConfManager.GetAppName()+""+oldimage));
				string adFolder = System.IO.Path.GetFullPath(Server.MapPath(BaseConfManager.GetAppName()+""+BaseConfManager.GetKeyValue("adPath")));
				// The trailing separator keeps a sibling folder from passing the prefix test; for
				// example, C:\site\adx\a.gif does not start with C:\site\ad\.
				adFolder = adFolder.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
				// Files outside the ad folder are left untouched.
				if(!OldImage.StartsWith(adFolder, StringComparison.OrdinalIgnoreCase))
					return;
				if(File.Exists(OldImage))
					File.Delete(OldImage);
			}
		}
		
		//上传文件
		public string UploadImg(HtmlInputFile upload) 
		{
			if(upload.PostedFile.FileName!=null&&upload.PostedFile.FileName!="")
			{
				string filend="";

				// For "Banner.JPG", i is 6 and filend is "jpg". With no dot, i is -1 and the whole
				// name is used.
				int i=upload.PostedFile.FileName.LastIndexOf(".");
				filend=upload.PostedFile.FileName.Substring(i+1).ToLower();
		
				string Path="";   
				// A selected value of "1" means the upload must be a jpg or gif image; any other
				// value means it must be an swf file.
				if(this.RadioButtonList1.SelectedValue.Equals("1"))
				{
					if(filend!="jpg" && filend!="gif")
					{
						Response.Write("<script language=javascript>alert('图片格式不对!');</script>");
					}
					else if(filend=="jpg"||filend=="gif")
					{
						// The name is a new GUID plus the extension, so one upload cannot
						// overwrite another.
						Path= System.Guid.NewGuid().ToString() +"."+filend;
						upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName()  +""+BaseConfManager.GetKeyValue("adPath")+"/"+Path)); 			
					}
				}
				else
				{
					if(filend!="swf")
					{
						Response.Write("<script language=javascript>alert('Flash格式不对!');</script>");
					}
					else if(filend=="swf")
					{
						Path= System.Guid.NewGuid().ToString() +"."+filend;
						upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName()  +""+BaseConfManager.GetKeyValue("adPath")+"/"+Path)); 			
					}
				}

				// When the format check fails, Path stays empty and only the folder part plus "/"
				// is returned.
				return BaseConfManager.GetKeyValue("adPath") +"/"+ Path;
			}
			else
			{
				return "";
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			txnewfile.Text = UploadImg(File1);
			// The old file is deleted and the record updated unless the returned path is exactly
			// this literal.
			if(txnewfile.Text!="/advertise/")
			{
				DelImg(txoldfile);
				AdmanageBN bn = new AdmanageBN(this.Page);
				AdmanageDT dt = bn.Get(Convert.ToInt32(this.dllanmu.SelectedValue));
				dt.adtype = Convert.ToInt32(this.RadioButtonList1.SelectedValue);
				dt.filename =this.txnewfile.Text;		
				dt.width = Convert.ToInt32( this.txwidth.Text);
				dt.height = Convert.ToInt32( this.txheight.Text);
				bn.Edit(dt);
				CommonDialog.Show("信息维护成功!");
			}
		}
	
		protected System.Web.UI.WebControls.TextBox txnewfile;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox txwidth;
		protected System.Web.UI.WebControls.TextBox txheight;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
	}
}
