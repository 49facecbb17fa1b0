/*
 * Edit page for one record whose id comes from the "sid" query value and is copied into Hidden2 on
 * every request. On first load it fills the district and fitment dropdowns, binds them, and then
 * getInfo copies the stored fields into the inputs. On postback, Page_Load checks ownership
 * against the session company before the click handlers run. bnSubmit copies the inputs back onto
 * a freshly loaded record and saves it with Edit. The four upload buttons go through UploadImg
 * with type ids 1 to 4; the logo button also stores the new file in the record's logopic.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// house 的摘要说明。
	/// </summary>
	public class housemod :parentpage
	{
        protected System.Web.UI.WebControls.DropDownList seldistrict;
        protected System.Web.UI.WebControls.DropDownList selqixian;
        protected System.Web.UI.WebControls.DropDownList selzhuangxiu;
        protected System.Web.UI.WebControls.Button bnLogo;
        protected System.Web.UI.WebControls.Button bnHuxing;
        protected System.Web.UI.WebControls.Button bnXiangce;
        protected System.Web.UI.WebControls.Button bnWeizhi;
        protected System.Web.UI.WebControls.Button bnPhoto;
        protected System.Web.UI.HtmlControls.HtmlInputText txname;
        protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
        protected System.Web.UI.HtmlControls.HtmlInputText txcategory;
        protected System.Web.UI.HtmlControls.HtmlInputText txdeveloper;
        protected System.Web.UI.HtmlControls.HtmlInputText txplaner;
        protected System.Web.UI.HtmlControls.HtmlInputText txwuye;
        protected System.Web.UI.HtmlControls.HtmlInputText txsellcard;
        protected System.Web.UI.HtmlControls.HtmlInputText txbuildarea;
        protected System.Web.UI.HtmlControls.HtmlInputText txlvhua;
        protected System.Web.UI.HtmlControls.HtmlInputText txrongji;
        protected System.Web.UI.HtmlControls.HtmlInputText txqijia;
        protected System.Web.UI.HtmlControls.HtmlInputText txjunjia;
        protected System.Web.UI.HtmlControls.HtmlInputText txwuyecost;
        protected System.Web.UI.HtmlControls.HtmlInputText txselldate;
        protected System.Web.UI.HtmlControls.HtmlInputText txselltel;
        protected System.Web.UI.HtmlControls.HtmlTextArea txintroduction;
        protected System.Web.UI.HtmlControls.HtmlTextArea txentironment;
        protected System.Web.UI.HtmlControls.HtmlTextArea txtraffic;
        protected System.Web.UI.HtmlControls.HtmlTextArea txpeitao;
        protected System.Web.UI.HtmlControls.HtmlTextArea txjiancai;
        protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.HtmlControls.HtmlInputFile upLogo;
        protected System.Web.UI.HtmlControls.HtmlInputFile upHuxing;
        protected System.Web.UI.HtmlControls.HtmlInputFile upXiangce;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
        protected System.Web.UI.WebControls.CheckBox cbcommend;
        protected System.Web.UI.WebControls.CheckBox cblogo;

		protected System.Web.UI.HtmlControls.HtmlInputFile upWeizhi;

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
            this.bnLogo.Click += new System.EventHandler(this.bnLogo_Click);
            this.bnHuxing.Click += new System.EventHandler(this.bnHuxing_Click);
            this.bnXiangce.Click += new System.EventHandler(this.bnXiangce_Click);
            this.bnWeizhi.Click += new System.EventHandler(this.bnWeizhi_Click);
            this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            this.bnPhoto.Attributes["onClick"] = "winOpen();";
         
    


            // If CheckFeedback() returns false the browser cancels the postback, so
            // bnSubmit_ServerClick never runs.
            this.bnSubmit.Attributes.Add("onclick", "return CheckFeedback();");
            // Needs a company id in session; a null value throws NullReferenceException here, on
            // every request.
            Hidden1.Value = Session["Company.ID"].ToString();

            // sid must be present on postbacks too, because every handler reads the record id from
            // Hidden2, which is refilled here.
            Hidden2.Value = Request["sid"].ToString();
            // Runs only on postback, and Load fires before click events, so a mismatch redirects
            // before any save or upload handler runs.
            if (this.Page.IsPostBack && new LoupanBN(Page).Get(Convert.ToInt32(Hidden2.Value)).companyid != Convert.ToInt32(Session["Company.ID"]))
            {
                Response.Redirect("houselist.aspx");
                return;
            }


            // Lists are filled and bound before getInfo so that its SelectedValue calls match
            // items that already exist.
            if (!this.Page.IsPostBack)
            {

                ZoneBN zlist = new ZoneBN(Page);
                DataTable zdt = zlist.GetList();
                seldistrict.DataSource = zdt;
                seldistrict.DataTextField = "zonename";
                // The value is the zone sid, which getInfo matches against zoneid and the submit
                // handler writes back to zoneid.
                seldistrict.DataValueField = "sid";

               
                FitmentBN fitlist = new FitmentBN(Page);
                DataTable fitdt = fitlist.GetList();
                selzhuangxiu.DataSource = fitdt;
                selzhuangxiu.DataTextField = "fitmentname";
                // Text and value are both the fitment name, so zhuangxiu stores the name string,
                // not an id.
                selzhuangxiu.DataValueField = "fitmentname";
                
                // Page-level DataBind binds both dropdowns at once; getInfo runs afterwards so its
                // selections are applied to the bound items.
                this.DataBind();


                getInfo();

            }
        }



        /// <summary>
        /// Reads the record whose id is in Hidden2 and copies each field into its control. Setting
        /// SelectedValue to a value that is not in a filled list makes DropDownList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void getInfo()
        {

            LoupanBN loupanList = new LoupanBN(Page);

            LoupanDT loupanDt = loupanList.Get(Convert.ToInt32(Hidden2.Value));

            txname.Value = loupanDt.name;

            seldistrict.SelectedValue = loupanDt.zoneid.ToString();

            txintroduction.Value = loupanDt.introduction;

            txdeveloper.Value = loupanDt.developer;

            txplaner.Value = loupanDt.planer;

            txwuye.Value = loupanDt.wuye;

            txsellcard.Value = loupanDt.sellcard;

            txaddress.Value = loupanDt.address;

            txcategory.Value = loupanDt.category;

            txbuildarea.Value = loupanDt.buildarea;

            txlvhua.Value = loupanDt.lvhua;

            txrongji.Value = loupanDt.rongji.ToString("0.00");

            selqixian.SelectedValue = loupanDt.qixian;

            txqijia.Value = loupanDt.qijia.ToString("0.00");

            txjunjia.Value = loupanDt.junjia.ToString("0.00");

            txwuyecost.Value = loupanDt.wuyecost.ToString("0.00");

            selzhuangxiu.SelectedValue = loupanDt.zhuangxiu;

            txselldate.Value = loupanDt.selldate;

            txentironment.Value = loupanDt.entironment;

            txtraffic.Value = loupanDt.traffic;

            txpeitao.Value = loupanDt.peitao;

            txjiancai.Value = loupanDt.jiancai;

            txselltel.Value = loupanDt.selltel;

        }
        /// <summary>
        /// UploadImg returns "" when no file was chosen or the type was rejected; the record is
        /// then left as it was.
        /// </summary>
        private void bnLogo_Click(object sender, System.EventArgs e)
        {
            string typename = UploadImg(upLogo,1);
            if (typename == "") return;
            LoupanBN list = new LoupanBN(Page);
            LoupanDT dt = list.Get(Convert.ToInt32(Hidden2.Value));
            // logopic keeps the image path plus the generated name, without the app-name prefix
            // used for the physical save path.
            dt.logopic = BaseConfManager.GetImagePath()+"/"+typename;
            list.Edit(dt);
        }




        /// <summary>
        /// Takes the extension after the last dot and lowercases it, so "Plan.GIF" gives "gif". A
        /// name with no dot makes LastIndexOf return -1, so the whole name is compared and
        /// rejected. Accepted files are saved under a new Guid name, get an image row with typeid,
        /// and that name is returned. A rejected type writes an alert script and returns "".
        /// </summary>
        public string UploadImg(System.Web.UI.HtmlControls.HtmlInputFile upload,int typeid)
        {
            if (upload.PostedFile.FileName != null && upload.PostedFile.FileName != "")
            {
                string type = "";
                int typeIndex = upload.PostedFile.FileName.LastIndexOf(".");

                type = upload.PostedFile.FileName.Substring(typeIndex + 1).ToLower();

                string typename = "";
                if (type != "jpg" && type != "gif")
                    Response.Write("<script language=javascript>alert('请选择jpg或gif文件!');</script>");

                else if (type == "jpg" || type == "gif")
                {
                    // A fresh Guid gives every upload a distinct file name, so two files with the
                    // same original name don't overwrite each other.
                    typename = Guid.NewGuid().ToString() + "." + type;
                    upload.PostedFile.SaveAs(Server.MapPath(BaseConfManager.GetAppName() + "/" + BaseConfManager.GetImagePath() + "/" + typename));

              
                    // The row is added only after SaveAs succeeds; if saving throws, no row is
                    // written.
                    AddImage(typename,typeid);

                    CommonDialog.Show("图片上传成功!");


                }
                return typename;
            }
            return "";



        }
        /// <summary>
        /// Links the file to the record id in Hidden2 with isvalid set to 1; typeid is whichever of
        /// 1–4 the calling button passed.
        /// </summary>
        public void AddImage(string filename,int typeid)
        {
            LoupanimageBN list = new LoupanimageBN(Page);
            LoupanimageDT dt = new LoupanimageDT();
            dt.loupanid = Convert.ToInt32(Hidden2.Value);
            dt.filename = filename;
            dt.typeid = typeid;
            dt.isvalid = 1;
            list.Add(dt);
        }

        
        
 




		/// <summary>
		/// 修改
		/// </summary>

        private void bnSubmit_ServerClick(object sender, System.EventArgs e)
        {

            // Loading the stored record first keeps fields that are not on the form, such as
            // logopic, when Edit writes it back.
            LoupanBN list = new LoupanBN(Page);
            LoupanDT dt = list.Get(Convert.ToInt32(Hidden2.Value));

            try
            {

                dt.name = txname.Value;

                dt.address = txaddress.Value;

                // district takes the zone's display text and zoneid takes its sid, so both come
                // from the same selected item.
                dt.district = seldistrict.SelectedItem.Text;

                dt.zoneid = Convert.ToInt32(seldistrict.SelectedValue);

                dt.category = txcategory.Value;


                dt.developer = txdeveloper.Value;


                dt.planer = txplaner.Value;

                dt.wuye = txwuye.Value;

                dt.sellcard = txsellcard.Value;

                dt.buildarea = txbuildarea.Value;

                dt.qixian = selqixian.SelectedValue;

                dt.lvhua = txlvhua.Value;

                // An empty box keeps the stored number instead of zero; non-numeric text throws
                // FormatException, which jumps to the catch before Edit, so nothing is saved.
                if (txrongji.Value != "")
                {
                    dt.rongji = Convert.ToDouble(txrongji.Value);
                }

                if (txqijia.Value != "")
                {
                    dt.qijia = Convert.ToDouble(txqijia.Value);
                }

                if (txjunjia.Value != "")
                {
                    dt.junjia = Convert.ToDouble(txjunjia.Value);
                }

                if (txwuyecost.Value != "")
                {
                    dt.wuyecost = Convert.ToDouble(txwuyecost.Value);
                }

                dt.zhuangxiu = selzhuangxiu.SelectedValue;

                dt.selldate = txselldate.Value;

                dt.selltel = txselltel.Value;

                dt.introduction = txintroduction.Value;

                dt.entironment = txentironment.Value;

                dt.traffic = txtraffic.Value;

                dt.peitao = txpeitao.Value;

                dt.jiancai = txjiancai.Value;

              

                // Edit runs only after every field has converted without error.
                list.Edit(dt);

                Session["NewLoupan.ID"] = Hidden2.Value;


                CommonDialog.Show("楼盘信息修改成功!");

            }

            catch (Exception err)
            {

                // Any failure from conversion or Edit ends here; the message is written to the
                // page and no success dialog is shown.
                Response.Write(err.Message);

            }

        }

        /// <summary>
        /// Type 2 upload; unlike the logo button it only adds an image row and leaves the record
        /// itself unchanged.
        /// </summary>
        private void bnHuxing_Click(object sender, System.EventArgs e)
        {
            UploadImg(upHuxing,2);
        }

        private void bnXiangce_Click(object sender, System.EventArgs e)
        {
            // Type 3 upload, handled the same way as type 2.
            UploadImg(upXiangce,3);

        }

        private void bnWeizhi_Click(object sender, System.EventArgs e)
        {
            // Type 4 upload, handled the same way as type 2.
            UploadImg(upWeizhi, 4);

        }


	}
}
