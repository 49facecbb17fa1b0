/*
 * Publishes a news item in two stored forms: a static HTML page built from a chosen template, and
 * a database row that points at that page. On first load the page fills the category and template
 * lists. The upload button saves a jpg or gif and puts its path into txFile. The publish button
 * reads ad record 1, fills the template placeholders (including a related-articles table from
 * ReplaceRelative) and writes the page under a dated folder. It then inserts the row, whose
 * filename field holds the page's site-relative path.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
	using System.Data;
    using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
    using System.IO;
	using System.Text;
	using Solrizo.Utils;

	/// <summary>发布信息</summary>
	public class addnew : BasePage
	{
		protected System.Web.UI.WebControls.DropDownList selType;
		protected System.Web.UI.HtmlControls.HtmlInputText txDerivation;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.WebControls.DropDownList selMoban;
		protected System.Web.UI.HtmlControls.HtmlInputText txTitle;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.Button bnUpload;
		/// <summary>
		/// Filled by bnUpload_Click with the path UploadImg returns; on publish it drives both the
		/// $imgpath tag and the record's imgpath, and an empty value means no image.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txFile;
		protected FreeTextBoxControls.FreeTextBox FreeTextBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		   
				if(!this.Page.IsPostBack)
				{
					//栏目类别
					NewstypeBN newstypeBN = new NewstypeBN(this.Page);
					// Sorting by typeparent, then sid, groups categories by their parent in the
					// dropdown.
					newstypeBN.Order = "typeparent asc,sid asc";
					DataTable dtNewsType = newstypeBN.GetList(); //获取数据集
					selType.DataSource = dtNewsType.DefaultView;
					selType.DataTextField = "typename";
					selType.DataValueField = "sid";

					//模板类别
					MobanBN mobanBN = new MobanBN(this.Page);
					DataTable dtMoban = mobanBN.GetList(); //获取数据集
					selMoban.DataSource = dtMoban.DefaultView;
					selMoban.DataTextField = "templatename";
					selMoban.DataValueField = "sid";

					// Binding the page binds both dropdowns at once; it runs only on the first
					// request, so the posted selections survive postbacks.
					this.DataBind();

			}//end postback
			
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
		   
				Code = "001001";
		   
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
			this.Button1.ServerClick+=new EventHandler(Button1_ServerClick);
			this.bnUpload.Click+=new EventHandler(bnUpload_Click);
			this.Load+=new EventHandler(Page_Load);
		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			AdmanageBN admanageBN = new AdmanageBN(this.Page);
			// The ad block on every published page comes from ad record 1; adtype 2 gives a Flash
			// embed, any other value an image tag, each sized from the record's width and height.
			AdmanageDT admanageDT = admanageBN.Get(1);
			
			string strFlash = "";
			string flashPath = admanageDT.filename;
			if(admanageDT.adtype.Equals(2))
			{
				strFlash = "<embed src=" + flashPath + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + admanageDT.width.ToString() + " height=" + admanageDT.height.ToString() + "></embed>";
			}
			else
			{
				strFlash = "<img src=" + flashPath + " width=" + admanageDT.width.ToString() + " height=" + admanageDT.height.ToString() + ">";
			}

			//生成静态页面
			
			NewsBN newsBN = new NewsBN(this.Page);
			NewsDT newsDT = new NewsDT();

			MobanBN mobanBN = new MobanBN(this.Page);
			// The selected template's stored content is the starting text; its $ placeholders are
			// replaced below.
			MobanDT mobanDT =  mobanBN.Get(Convert.ToInt32(selMoban.SelectedValue));
			string content = mobanDT.templatecontent;

			
			try
			{
				//1/
				string newContent = Solrizo.Utils.StringUtils.ToTxt(content); //还原模板
				//2/
				newContent = newContent.Replace("&quot;", "\"");//替换&quot;为"

				DateTime dtNow = System.DateTime.Now;
				
				string filepath = BaseConfManager.GetKeyValue("htmlPath");	
				filepath += "news\\"; //xinwenye目录


				// Date parts are not zero padded, so month 3 and day 7 give a folder ending in
				// -3-7\; one folder holds every article published that day.
				string dtPath = dtNow.Year + "-" + dtNow.Month + "-" + dtNow.Day + "\\";
				filepath += dtPath;
				// The configured htmlPath is treated as relative to the site root, and the folder
				// is created on demand.
				filepath = Server.MapPath("/") + filepath;

				if(!Directory.Exists(filepath))
					Directory.CreateDirectory(filepath);
				
				// Name parts are also unpadded: 9 h 5 min 3 s 45 ms gives 95345.html.
				string fileName = dtNow.Hour.ToString() + dtNow.Minute.ToString()+ dtNow.Second.ToString() + dtNow.Millisecond.ToString() + ".html"; //文件名
				
				string filePathName = filepath + fileName;
				//网站相对路径
				string rootPath = BaseConfManager.GetKeyValue("htmlPath") + "news\\" + dtPath + fileName;

				
				// A page already at that name is replaced rather than appended to.
				if (File.Exists(filePathName)) { File.Delete(filePathName); }//删除该文件
				FileStream fs = File.Create(filePathName);
				// The page is written as GB2312 bytes, so characters outside that code page go
				// through the encoder's fallback. Title, source and category are HTML-encoded into
				// the page, while $content receives the editor's HTML as is.
				Encoding enc = System.Text.Encoding.GetEncoding("gb2312"); //编码
				//替换关键字
				//3/
				newContent = newContent.Replace("$title",HttpUtility.HtmlEncode(txTitle.Value)); //标题
				//4/
				newContent = newContent.Replace("$derivation",HttpUtility.HtmlEncode(txDerivation.Value)); //来源
				//5/
				newContent = newContent.Replace("$header2",HttpUtility.HtmlEncode(selType.SelectedItem.Text)); //栏目名称
				//6/
				newContent = newContent.Replace("$pubdate",dtNow.ToShortDateString()); //发布日期
				//7/  
				newContent = newContent.Replace("$content",FreeTextBox1.Text);  //内容
				//8/
				newContent = newContent.Replace("$relative",ReplaceRelative()); //相关文章列表
				//9/
				string img = "";
				// The image tag is emitted only when an upload path exists, with the path
				// attribute-encoded; otherwise $imgpath is removed.
				if(txFile.Text != "")
					img = "<img src=\""+ HttpUtility.HtmlAttributeEncode(txFile.Text) +"\">";
				else 
					img = "";
				// Placeholders replaced after $content also match inside the article body, so body
				// text containing $relative, $imgpath or $flash1 is expanded too.
				newContent = newContent.Replace("$imgpath",img); //图片文件上传
				//10/
				newContent = newContent.Replace("$flash1",strFlash);  //添加flash 动画广告图片
				
				
				
				byte[] info = enc.GetBytes(newContent); //转换为byte 
				fs.Write(info,0,info.Length); //写入新闻文件
				fs.Close();


				//保存新闻到数据表
				newsDT.title = txTitle.Value;
				newsDT.content = FreeTextBox1.Text;
				newsDT.pubdate = dtNow;
				// istop is stored as 1 or 0 from the checkbox; new items get isvalid 1, zero
				// clicks and an empty publisher name.
				if(CheckBox1.Checked)
					newsDT.istop = 1;
				else
					newsDT.istop = 0;
				newsDT.typeid = Convert.ToInt32(selType.SelectedValue);
				newsDT.imgpath = txFile.Text;
				newsDT.pubname = "";
				newsDT.isvalid = 1;
				newsDT.clicknum = 0;
				// The site-relative rootPath, not the physical path, is stored. newdel and newlist
				// rebuild the file location from it with Server.MapPath("/"), and ReplaceRelative
				// links to it.
				newsDT.filename = rootPath;
				newsDT.derivation = txDerivation.Value;

				int index = newsBN.AddId(newsDT); //保存数据
				
				
				CommonDialog.Show("添加成功!");
				// Only title and source are cleared after success; category, template, editor
				// content and image path keep their values.
				txTitle.Value = txDerivation.Value = "";
			}
			catch(System.Exception err)
			{
				// Any failure in reading the template, writing the page or saving the row is
				// reported only by its exception message.
				Response.Write(err.Message);
				return;
			}
			
		}

		/// <summary>
		/// Returns the sid of the first row GetList yields, so its meaning depends on that list's
		/// order; an empty table makes the row access throw IndexOutOfRangeException.
		/// </summary>
		private string GetLastsid()
		{
			NewsBN newsBN = new NewsBN(this.Page);
			DataTable dtNews = newsBN.GetList(); //获取数据集
			string sid = dtNews.Rows[0]["sid"].ToString();
			return sid;
		}

		#region 根据文章列表生成相关文章列表

		/// <summary>
		/// 根据文章列表生成相关文章列表
		/// </summary>
		/// <returns></returns>
		private string ReplaceRelative()
		{
			StringBuilder strRLT = new StringBuilder();

			NewsBN newsBN = new NewsBN(this.Page);
			// Related articles are up to five of the category selected at publish time, as chosen
			// by GetTopList; the new article's own row is not yet saved when this runs.
			newsBN.Querytypeid(Convert.ToInt32(selType.SelectedValue));
			DataTable dtRlt = newsBN.GetTopList(5); // 获取相关文章

			// With no matches an empty string is returned and $relative simply disappears from the
			// page.
			if(dtRlt.Rows.Count > 0)
			{
				strRLT.Append("<table cellspacing=\"0\" cellpadding=\"4\" border=\"0\" id=\"DataGrid1\" style=\"background-color:White;border-style:None;width:100%;border-collapse:collapse;\">");
				for(int i=0;i<dtRlt.Rows.Count;i++)
				{
					string strfilepathName = dtRlt.Rows[i]["filename"].ToString();
					// Each stored filename is split at its last backslash, and the file part keeps
					// that backslash. For a\news\3-7\95345.html the link becomes
					// /a\news\3-7\95345.html. A name with no backslash makes index -1, and
					// Substring throws.
					int index = strfilepathName.LastIndexOf("\\");
					string fileName = strfilepathName.Substring(index);
					string filePath = strfilepathName.Substring(0,index); 
					strRLT.Append("<tr><td> · </td><td height='20'><a href=/" + filePath + fileName + "  target=\"_blank\">" + HttpUtility.HtmlEncode(dtRlt.Rows[i]["title"].ToString()) + "</a></td>");
					strRLT.Append("<td>" + Convert.ToDateTime(dtRlt.Rows[i]["pubdate"]).ToShortDateString() + "</td>");
				}
				strRLT.Append("</table>");
			}

			return strRLT.ToString();
		}
		#endregion
		
		#region 文件上传
		/// <summary>
		/// 图片文件上传至该当目录并返回相对路径
		/// </summary>
		/// <param name="upload">“浏览”按钮</param>
		public  string UploadImg(HtmlInputFile upload)
		{
			// A postback with no chosen file returns an empty string, which clears txFile.
			if (upload.PostedFile.FileName!=null&&upload.PostedFile.FileName!="")
			{
				string suffix="";

				// The extension is taken after the last dot and lower-cased, so PHOTO.JPG passes;
				// a name with no dot yields index -1 and the whole lower-cased name is compared.
				int index = upload.PostedFile.FileName.LastIndexOf(".");

				suffix = upload.PostedFile.FileName.Substring(index+1).ToLower();
				string FName = "";
				// Only jpg and gif are saved; any other extension raises a browser alert and saves
				// nothing.
				if (suffix!="jpg" && suffix!="gif")//文件类型
				{
					Response.Write("<script language=javascript>alert('图片格式不对!');</script>");		
				}
				else
				{
					if (suffix=="jpg" || suffix=="gif")
					{
						// A new GUID names each stored image, so two uploads with the same client
						// file name do not collide.
						FName = System.Guid.NewGuid().ToString()+"."+suffix;
						upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName() + "" + BaseConfManager.GetKeyValue("imagePath") + "/" + FName));
						CommonDialog.Show("图片上传成功!");
					}
				}
				// The returned path is imagePath plus the saved name, without the app name used
				// when saving; a rejected file leaves FName empty, so imagePath + "/" is returned.
				return BaseConfManager.GetKeyValue("imagePath") + "/" + FName;
			}
			else
			{
				
				return "";
			}			
		}

		/// <summary>
		/// 上传图片
		/// </summary>
		private void bnUpload_Click(object sender, System.EventArgs e)
		{
			txFile.Text = UploadImg(File1);
		}
		#endregion	
	
	}
}
