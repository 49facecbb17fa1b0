/*
 * Edits an existing news item and regenerates its static HTML page. On first load it fills the
 * news type and template lists and, when a sid is given, loads that record into the form and keeps
 * the sid in Hidden1. The save button reloads the record by that sid, fills the chosen template's
 * $ placeholders with form values, an ad snippet and links to up to five earlier items, and writes
 * the result to the record's stored file path. Only after the file is written does it save the
 * form fields back to the record. The upload button stores a jpg or gif image and puts its path
 * into txFile, which the save then uses.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.WebControls;

namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	/// <summary>
	/// newmod 的摘要说明。
	/// </summary>
	public class newmod : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.WebControls.DropDownList selType;
		protected System.Web.UI.HtmlControls.HtmlInputText txTitle;
		protected System.Web.UI.HtmlControls.HtmlInputText txDerivation;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.DropDownList selMoban;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button bnUpload;
		protected System.Web.UI.WebControls.TextBox txFile;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.TextBox txOldpic;

		protected FreeTextBoxControls.FreeTextBox FreeTextBox1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				Solrizo.DravoLia.Business.NewstypeBN ntbn=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
				// Sorting by parent, then sid, keeps each parent's types together in the dropdown.
				ntbn.Order="typeparent asc,sid asc";
				DataTable dt=ntbn.GetList();
				selType.DataSource=dt.DefaultView;
				selType.DataTextField="typename";
				selType.DataValueField="sid";

				Solrizo.DravoLia.Business.MobanBN mbn=new Solrizo.DravoLia.Business.MobanBN(Page);
				DataTable dt2=mbn.GetList();
				selMoban.DataSource=dt2.DefaultView;
				selMoban.DataTextField="templatename";
				selMoban.DataValueField="sid";

				// Binding has to happen before the record is loaded, because setting SelectedValue
				// needs the list items to exist already.
				DataBind();

				if(Request["sid"]!=null)
				{
					string sid=Request["sid"].ToString(); 
					Hidden1.Value=sid;
					Solrizo.DravoLia.Business.NewsBN nbn=new Solrizo.DravoLia.Business.NewsBN(this.Page);
					// Convert.ToInt32 throws a FormatException when sid is not numeric.
					Solrizo.DravoLia.Structure.NewsDT ndt=nbn.Get(System.Convert.ToInt32(sid));
					txTitle.Value=ndt.title;
					FreeTextBox1.Text=ndt.content;
					if(ndt.istop.Equals(1))
						CheckBox1.Checked=true;
					else
						CheckBox1.Checked=false;
					
					txOldpic.Text=ndt.imgpath;
					selType.SelectedValue=ndt.typeid.ToString();
					txDerivation.Value=ndt.derivation;

					if(ndt.istop==1)
						CheckBox1.Checked=true;
					else
						CheckBox1.Checked=false;
				}
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			Code="001001";
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnUpload.Click += new System.EventHandler(this.bnUpload_Click);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}


		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.AdmanageBN adbn=new Solrizo.DravoLia.Business.AdmanageBN(Page);
			// Ad record 1 supplies the $flash1 snippet: adtype 2 gives a Flash embed tag, and any
			// other type gives an img tag with the same width and height.
			Solrizo.DravoLia.Structure.AdmanageDT adt=adbn.Get(1);

			string str="";
			string filename=adt.filename;
			if(adt.adtype.Equals(2))
				str="<embed src="+filename+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+adt.width+" height="+adt.height+"></embed>";
			else
				str="<img src="+filename+" width="+adt.width+" height="+adt.height+">";

			Solrizo.DravoLia.Business.NewsBN nbn=new Solrizo.DravoLia.Business.NewsBN(this.Page);
			// The record's stored filename decides where the page is written and is saved back
			// unchanged.
			Solrizo.DravoLia.Structure.NewsDT ndt=nbn.Get(System.Convert.ToInt32(Hidden1.Value));
			Solrizo.DravoLia.Business.MobanBN mobbn=new Solrizo.DravoLia.Business.MobanBN(Page);
			Solrizo.DravoLia.Structure.MobanDT mobdt=mobbn.Get(System.Convert.ToInt32(selMoban.SelectedValue));

			string templatepath=mobdt.templatecontent;

			//从页面上获取数据   还有文件的路径
			string filepath=ndt.filename;
			DateTime sysdate=DateTime.Now;
			
			//生成html文件
			try
			{
				string strbody=Solrizo.Utils.StringUtils.ToTxt(templatepath);            //以$opt编写模版
			
				// Turns &quot; entities back into real double quotes so the template's attributes
				// are valid HTML.
				strbody=strbody.Replace("&quot;","\"");
				
				//构造硬盘实际所在的路径
                string FilePath=Server.MapPath("/")+filepath;
                string MyOldFilePath=FilePath;
                // The backslash form is used only for the existence check and the delete;
                // File.Create gets the original path.
                MyOldFilePath=MyOldFilePath.Replace("/", @"\");       
				if (System.IO.File.Exists(MyOldFilePath)) 
				{
					//删除原文件
					try
					{
						System.IO.File.Delete(MyOldFilePath);
					}
					catch(Exception)
					{
						
					}
				}
				//创建文件
				System.IO.FileStream f=System.IO.File.Create(FilePath);
				// The page is written as GB2312 bytes.
				System.Text.Encoding enc = System.Text.Encoding.GetEncoding("gb2312");
				
				//用$替代相应的标记
				strbody=strbody.Replace("$title",Server.HtmlEncode(txTitle.Value));
				strbody=strbody.Replace("$derivation",Server.HtmlEncode(txDerivation.Value));
				strbody=strbody.Replace("$header2",selType.SelectedItem.Text);
				strbody=strbody.Replace("$pubdate",sysdate.ToShortDateString());
				strbody=strbody.Replace("$content",FreeTextBox1.Text);
				strbody=strbody.Replace("$relative",ReplaceRelative());

				string imgpath="";
				// With no uploaded image, $imgpath becomes an empty string.
				if(txFile.Text!="")
					imgpath="<img src=\""+HttpUtility.HtmlAttributeEncode(txFile.Text)+"\">";
				else
					imgpath="";

				strbody=strbody.Replace("$imgpath",imgpath);
				strbody=strbody.Replace("$flash1",str);
				
				
				byte[] bb=enc.GetBytes(strbody);
				f.Write(bb,0,bb.Length);

				f.Close();

				//写数据库
				ndt.title=txTitle.Value;
				ndt.content=FreeTextBox1.Text;
				if(CheckBox1.Checked)
					ndt.istop=1;
				else
					ndt.istop=0;
				ndt.typeid=System.Convert.ToInt32(selType.SelectedValue);
				ndt.imgpath=txFile.Text;
				// Every save resets the click count to 0, clears pubname and marks the record
				// valid.
				ndt.pubname="";
				ndt.isvalid=1;
				ndt.clicknum=0;
				ndt.filename=filepath;
				ndt.derivation=txDerivation.Value;

				nbn.Edit(ndt);
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("修改成功!");
			}
			catch(Exception strline)
			{
				// Any exception skips the database update and writes only its message to the
				// response.
				Response.Write(strline.Message);
			}
		}

		private string GetLastsid()
		{
			Solrizo.DravoLia.Business.NewsBN nbn=new Solrizo.DravoLia.Business.NewsBN(this.Page);
			DataTable dt2=nbn.GetList();
			// Takes the sid of the first row of the unfiltered list; an empty table throws
			// IndexOutOfRangeException.
			string maxsid=dt2.Rows[0]["sid"].ToString();//获得添加数据的sid
			return maxsid;
		}

		private string ReplaceRelative()
		{
			System.Text.StringBuilder strbuild=new System.Text.StringBuilder();
			strbuild.Append("<table cellspacing=\"0\" cellpadding=\"4\" border=\"0\" id=\"DataGrid1\" style=\"background-color:White;border-style:None;width:100%;border-collapse:collapse;\">");

			string maxsid=GetLastsid();

			Solrizo.DravoLia.Business.NewsBN sbn=new Solrizo.DravoLia.Business.NewsBN(this.Page);
			// The list is limited to items whose sid is below the edited item's sid, and
			// GetTopList returns at most 5 rows.
			sbn.Filter=" sid <"+System.Convert.ToInt32(Hidden1.Value)+"";
			DataTable dt=sbn.GetTopList(5);
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string filename=dt.Rows[i]["filename"].ToString();
				// filename1 keeps the backslash, so news\5\7.htm becomes href=/news\5\7.htm; a
				// name with no backslash makes Substring(-1) throw.
				int begin=filename.LastIndexOf(@"\");
				string filename1=filename.Substring(begin);
				string filepath=filename.Substring(0,begin);
				strbuild.Append("<tr><td> · </td><td height='20'><a href=/"+filepath+filename1+"  target=\"_blank\">"+Server.HtmlEncode(dt.Rows[i]["title"].ToString())+"</a></td>");
				// Only the date part of pubdate is shown.
				strbuild.Append("<td>"+System.Convert.ToDateTime(dt.Rows[i]["pubdate"]).ToShortDateString()+"</td>");
			}
			strbuild.Append("</table>");
			return strbuild.ToString();
		}

		public string UploadImg(HtmlInputFile upload)
		{
			if(upload.PostedFile.FileName!=null && upload.PostedFile.FileName!="")
			{
				string typename="";//定义文件格式
				// The extension is everything after the last dot, lowercased, so Photo.JPG gives
				// jpg.
				int begin=upload.PostedFile.FileName.LastIndexOf(".");
				typename=upload.PostedFile.FileName.Substring(begin+1).ToLower();
				string finename="";
				// Only jpg and gif are accepted.
				if(typename!="jpg" && typename!="gif")
					Response.Write("<script language=javascript>alert('图片格式不对!');</script>");
				else
				{
					// A GUID-based name keeps uploads from overwriting each other.
					finename=System.Guid.NewGuid().ToString()+"."+typename;
					upload.PostedFile.SaveAs(Server.MapPath(Solrizo.DravoLia.BaseClass.BaseConfManager.GetAppName()+""+Solrizo.DravoLia.BaseClass.BaseConfManager.GetKeyValue("imagePath")+@"/"+finename));
					Solrizo.DravoLia.BaseClass.CommonDialog.Show("图片上传成功!");
				}
				// The returned path leaves out the application name used when saving; after a
				// rejected type, finename is empty, so the result ends with "/".
				return Solrizo.DravoLia.BaseClass.BaseConfManager.GetKeyValue("imagePath")+"/"+finename;
			}
			else
				return "";
		}

		private void bnUpload_Click(object sender, System.EventArgs e)
		{
			// txFile then holds the path that the save puts into $imgpath and the record's
			// imgpath.
			txFile.Text=UploadImg(File1);	
		}
	}
}
