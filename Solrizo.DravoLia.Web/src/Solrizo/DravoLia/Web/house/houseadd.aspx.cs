/*
 * Page for entering a new listing record, followed by uploading its images. On first load it fills
 * the district and fitment drop-down lists. Submitting builds a LoupanDT from the form, saves it
 * through LoupanBN, and stores the returned id in Hidden1 and Session["NewLoupan.ID"]. It then
 * enables the upload buttons. Each upload button passes its file control and a type number (1 to
 * 4) to UploadImg. UploadImg saves the file and records it through AddImage against that session
 * id, so a submit must come before any upload.
 */
namespace Solrizo.DravoLia.Web.house
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using System.Data.SqlClient;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;

	/// <summary>
	///		楼盘信息
	/// </summary>
	public class houseadd : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.WebControls.DropDownList seldistrict;
		protected System.Web.UI.HtmlControls.HtmlInputText txdeveloper;
		protected System.Web.UI.HtmlControls.HtmlInputText txplaner;
		protected System.Web.UI.HtmlControls.HtmlInputText txwuye;
		protected System.Web.UI.HtmlControls.HtmlInputText txsellcard;
		protected System.Web.UI.WebControls.DropDownList selqixian;
		protected System.Web.UI.HtmlControls.HtmlInputText txbuildarea;
		protected System.Web.UI.HtmlControls.HtmlInputText txlvhua;
		protected System.Web.UI.HtmlControls.HtmlInputText txqijia;
		protected System.Web.UI.HtmlControls.HtmlInputText txjunjia;
		protected System.Web.UI.WebControls.DropDownList selzhuangxiu;
		protected System.Web.UI.HtmlControls.HtmlInputText txwuyecost;
		protected System.Web.UI.HtmlControls.HtmlInputText txselldate;
		protected System.Web.UI.HtmlControls.HtmlInputText txselltel;
		protected System.Web.UI.HtmlControls.HtmlTextArea txintroduction;
		protected System.Web.UI.HtmlControls.HtmlTextArea txentironment;
		protected System.Web.UI.HtmlControls.HtmlTextArea txtraffic;
		protected System.Web.UI.HtmlControls.HtmlTextArea txpeitao;
		protected System.Web.UI.HtmlControls.HtmlTextArea txjiancai;
		protected System.Web.UI.HtmlControls.HtmlInputText txcategory;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.WebControls.Button bnHuxing;
		protected System.Web.UI.WebControls.Button bnLogo;
		protected System.Web.UI.WebControls.Button bnXiangce;
		protected System.Web.UI.WebControls.Button bnWeizhi;
		protected System.Web.UI.WebControls.Button bnPhoto;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputFile upLogo;
		protected System.Web.UI.HtmlControls.HtmlInputFile upWeizhi;
		protected System.Web.UI.HtmlControls.HtmlInputFile upXiangce;
		protected System.Web.UI.HtmlControls.HtmlInputFile upHuxing;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
		protected System.Web.UI.HtmlControls.HtmlInputText txrongji;

		//------------------------------------------------------------------------
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Clicking this button runs the client-side winOpen function.
			bnPhoto.Attributes["onClick"]="winOpen();";
			// When CheckFeedback returns false, the browser cancels the click and no postback
			// happens.
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// The company id from the session is copied into a hidden field on every load. Submit
			// reads it back from that field.
			Hidden2.Value=Session["Company.ID"].ToString();
			
	
			// The lists are only filled on the first request, so a postback does not reload or
			// reset the user's selections.
			if(!this.Page.IsPostBack)
			{
				ZoneBN zonebn=new  ZoneBN(this.Page);
				DataTable dt=zonebn.GetList();
				seldistrict.DataSource=dt;
				seldistrict.DataTextField="zonename";
				// The list shows the zone name, and its value is the zone's sid, which submit
				// stores as zoneid.
				seldistrict.DataValueField="sid";

				FitmentBN fitmentbn=new  FitmentBN(this.Page);
				dt=fitmentbn.GetList();
				selzhuangxiu.DataSource=dt;
				selzhuangxiu.DataTextField="fitmentname";
				// Text and value are both the fitment name, so the name itself becomes the stored
				// zhuangxiu value.
				selzhuangxiu.DataValueField="fitmentname";
				// Binds the whole page, including both lists whose data sources were just set.
				this.DataBind();
			}
		}
		#region 添加基本信息

		/// <summary>
		/// 	add data!
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			LoupanBN loupanBN=new LoupanBN(this.Page);
			LoupanDT loupanDT=new  LoupanDT();
	
			try
			{	
				loupanDT.name=txname.Value;
				loupanDT.address=txaddress.Value;
				// The district name and its id are both stored: the name from the item text, the
				// id from the value.
				loupanDT.district=seldistrict.SelectedItem.Text;
				loupanDT.zoneid=Convert.ToInt32(seldistrict.SelectedValue);
				loupanDT.category=txcategory.Value;
				loupanDT.developer=txdeveloper.Value;
				loupanDT.planer=txplaner.Value;
				loupanDT.wuye=txwuye.Value;
				loupanDT.sellcard=txsellcard.Value;
				loupanDT.buildarea=txbuildarea.Value;
				loupanDT.qixian=selqixian.SelectedValue;
				loupanDT.lvhua=txlvhua.Value;
				if(txrongji.Value!="") loupanDT.rongji=Convert.ToDouble(txrongji.Value);
				if(txqijia.Value!="") loupanDT.qijia=Convert.ToDouble(txqijia.Value);
				if(txjunjia.Value!="") loupanDT.junjia=Convert.ToDouble(txjunjia.Value);
				if(txwuyecost.Value!="") loupanDT.wuyecost=Convert.ToDouble(txwuyecost.Value);
				loupanDT.zhuangxiu=selzhuangxiu.SelectedValue;
				loupanDT.selldate=txselldate.Value;
				loupanDT.selltel=txselltel.Value;
				loupanDT.introduction=txintroduction.Value;
				loupanDT.entironment=txentironment.Value;
				loupanDT.traffic=txtraffic.Value;
				loupanDT.peitao=txpeitao.Value;
				loupanDT.jiancai=txjiancai.Value;
				loupanDT.companyid=Convert.ToInt32(Hidden2.Value);
				// The value returned by AddId becomes the current listing id. AddImage and
				// bnLogo_Click later read it from the session.
				Hidden1.Value=loupanBN.AddId(loupanDT).ToString();
				Session["NewLoupan.ID"]=Hidden1.Value;
				CommonDialog.Show("楼盘信息添加成功!请进行楼盘图片的维护.");
				// Image uploads are only enabled after a successful add, because they need the
				// listing id.
				bnHuxing.Enabled=bnLogo.Enabled=bnPhoto.Enabled=bnWeizhi.Enabled=bnXiangce.Enabled=true;
			}
			catch(System.Exception ex)
		   {
			   // Any failure while building or saving the record is written straight into the
			   // response, and the upload buttons stay as they were.
			   this.Response.Write(ex.Message);
		   }
		}
		#endregion
		/// <summary>
		/// Returns the saved file name, or "" when no file was chosen or the extension was
		/// rejected.
		/// </summary>
		public string UploadImg(HtmlInputFile upload,int typeid)
		{ //上传图片
			if(upload.PostedFile.FileName != null && upload.PostedFile.FileName !="" )
			{
				string FilePath="";
				// The extension is the text after the last dot, in lower case, so "Plan.JPG" gives
				// "jpg". With no dot, iPos is -1 and the whole name is used, which fails the
				// check.
				int iPos = upload.PostedFile.FileName.LastIndexOf(".");
				FilePath = upload.PostedFile.FileName.Substring(iPos+1).ToLower();
				string NewFileName = "";
				if (FilePath != "jpg" && FilePath != "gif" ) Response.Write("<script language=javascript>alert('请选择jpg或gif文件!');</script>");
				else if (FilePath == "jpg" || FilePath == "gif"  ) 
				{			
					// A GUID name gives every upload a unique name, whatever the client file was
					// called.
					NewFileName = Guid.NewGuid().ToString()+"."+FilePath;
					// Physical path = MapPath(app name + image path + "/" + new name).
					upload.PostedFile.SaveAs(this.Server.MapPath(BaseConfManager.GetAppName()+"" + BaseConfManager.GetImagePath() + "/" + NewFileName));
					AddImage(NewFileName,typeid);
					CommonDialog.Show("图片上传成功!");
				}
				return NewFileName;
			}
			else return "";
		}	
		public void AddImage(string filename,int typeid)
		{
			LoupanimageBN loupanimagebn=new LoupanimageBN(this.Page);
			LoupanimageDT	loupanimagedt=new LoupanimageDT();
			// Links the image to the listing created by the last successful submit in this
			// session.
			loupanimagedt.loupanid=Convert.ToInt32(Convert.ToString(Session["NewLoupan.ID"]));
			loupanimagedt.filename=filename;
			loupanimagedt.typeid=typeid;
			// Every new image record is marked valid (1).
			loupanimagedt.isvalid=1;
			loupanimagebn.Add(loupanimagedt);
		}
		private void bnLogo_Click(object sender, System.EventArgs e)
		{
			string filename=UploadImg(upLogo,1);
			// Stops when UploadImg saved nothing, so the listing's logo is left unchanged.
			if(filename=="") return;
			LoupanBN loupanbn=new LoupanBN(this.Page);
			LoupanDT loupandt=loupanbn.Get(Convert.ToInt32(Convert.ToString(Session["NewLoupan.ID"])));
			// The stored logo path is the image path plus the file name, without the app name used
			// when saving.
			loupandt.logopic=BaseConfManager.GetImagePath()+"/"+filename;
			loupanbn.Edit(loupandt);
		}

		private void bnHuxing_Click(object sender, System.EventArgs e)
		{
			UploadImg(upHuxing,2);
		}

		private void bnXiangce_Click(object sender, System.EventArgs e)
		{
			UploadImg(upXiangce,3);		
		}

		private void bnWeizhi_Click(object sender, System.EventArgs e)
		{
			UploadImg(upWeizhi,4);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The handlers are attached before base.OnInit runs, so they are in place before Load
			// and the click events fire.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{	
			this.bnLogo.Click += new System.EventHandler(this.bnLogo_Click);
			this.bnHuxing.Click += new System.EventHandler(this.bnHuxing_Click);
			this.bnXiangce.Click += new System.EventHandler(this.bnXiangce_Click);
			this.bnWeizhi.Click += new System.EventHandler(this.bnWeizhi_Click);
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
