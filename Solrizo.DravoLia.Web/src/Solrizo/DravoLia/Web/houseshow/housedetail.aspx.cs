/*
 * Shows one loupan record chosen by the request value sid. Every request that carries sid first
 * adds one to the record's clicknum and saves it. The record is then read again to fill the public
 * string fields that the page markup renders. getImage loads images by type id: 1 and 4 give
 * single ids or paths, and 2 and 3 feed the two DataLists. getScore copies the first score row,
 * and getLiuyan binds the newest five messages. Hidden1 carries the sid from Page_Load to every
 * helper and to the click handlers, which open other pages or store a new message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.houseshow
{
    /// <summary>
    /// housedetail 的摘要说明。
    /// </summary>
    public class housedetail : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.DataList dlHuxing;
        protected System.Web.UI.WebControls.DataList dlXiangce;
        protected System.Web.UI.WebControls.ImageButton ImageButton1;
        protected System.Web.UI.WebControls.DataGrid dLiuyan;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected System.Web.UI.HtmlControls.HtmlImage imgWeizhi;
        protected System.Web.UI.HtmlControls.HtmlInputText txNichen;
        protected System.Web.UI.HtmlControls.HtmlTextArea txContent;
        protected System.Web.UI.HtmlControls.HtmlInputButton bnLiuyan;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        /// <summary>
        /// These public fields are read by the page markup. They keep their empty defaults when no
        /// record is found.
        /// </summary>
        public string txname = "";
        public string txaddress = "";
        public string seldistrict = "";
        public string txdeveloper = "";
        public string txplaner = "";
        public string txwuye = "";
        public string txsellcard = "";
        public string selqixian = "";
        public string txbuildarea = "";
        public string txlvhua = "";
        public string txqijia = "";
        public string txjunjia = "";
        public string selzhuangxiu = "";
        public string txwuyecost = "";
        public string txselldate = "";
        public string txselltel = "";
        public string txintroduction = "";
        public string txentironment = "";
        public string txtraffic = "";
        public string txpeitao = "";
        public string txjiancai = "";
        public string txcategory = "";
        public string txrongji = "";
        public string clicknum = "";
        public string clickscore = "";
        public string logoid = "";
        public string weizhiid = "";

        /// <summary>
        /// Score fields filled by getScore. All are shown with two decimals except param1.
        /// </summary>
        public string price = "";
        public string housetype = "";
        public string wuye = "";
        public string quality = "";
        public string traffic = "";
        public string invironment = "";
        public string param1 = "";
        public string avescore = "";
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.LinkButton LinkButton2;
        public string webtitle = "";
        private void Page_Load(object sender, System.EventArgs e)
        {
            //clicknum 自增1

            if (Request["sid"] != null)
            {
                // Convert.ToInt32 below throws on a non-numeric sid, so only an integer id reaches
                // LoupanBN.
                string sid = Request["sid"].ToString();

                Solrizo.DravoLia.Business.LoupanBN loupan = new LoupanBN(this.Page);
                Solrizo.DravoLia.Structure.LoupanDT loupandt = new LoupanDT();

                // The result of Get replaces the LoupanDT created above. A null result means no
                // record has this id, and the count is then left alone.
                loupandt = loupan.Get(Convert.ToInt32(sid));
                if (loupandt != null)
                {
                    // Nothing checks IsPostBack here, so postbacks that still carry sid in the
                    // request also raise the count.
                    loupandt.clicknum += 1;
                    loupan.Edit(loupandt);
                }
            }

            // Hidden1 must be set before the helpers run, because each of them reads the id from
            // Hidden1.Value and not from the request.
            if (Request["sid"] != null)
            {
                this.Hidden1.Value = Request["sid"].ToString();
                // getInfo runs after the save above, so the count shown includes this visit. For
                // example, a stored 41 is saved as 42 and displayed as 42.
                getInfo();

                getImage();
                getScore();
                getLiuyan();

            }
        }


        /// <summary>
        /// Reads the record a second time, after the Edit in Page_Load, and copies it into the
        /// display fields. If the record is missing it returns early and every field stays empty.
        /// </summary>
        public void getInfo()
        {
            Solrizo.DravoLia.Business.LoupanBN loupan = new LoupanBN(this.Page);
            Solrizo.DravoLia.Structure.LoupanDT loupandt = new LoupanDT();
            loupandt = loupan.Get(Convert.ToInt32(this.Hidden1.Value));

            if (loupandt == null) return;
            this.txname = loupandt.name;
            this.webtitle = loupandt.name;

            this.seldistrict = loupandt.district;

            // Long text fields go through StringUtils.ToHtml before display. Short fields such as
            // name and address are copied exactly as stored.
            this.txintroduction = Solrizo.Utils.StringUtils.ToHtml(loupandt.introduction);

            this.txdeveloper = loupandt.developer;

            this.txplaner = loupandt.planer;

            this.txwuye = loupandt.wuye;

            this.txsellcard = loupandt.sellcard;

            this.txaddress = loupandt.address;

            this.txcategory = loupandt.category;

            this.txbuildarea = loupandt.buildarea;

            this.txlvhua = loupandt.lvhua;
            // rongji and wuyecost get two decimals, while qijia and junjia are rounded to whole
            // numbers. For example, 3.456 becomes "3.46" and 5800.6 becomes "5801".
            this.txrongji = loupandt.rongji.ToString("0.00");

            this.selqixian = loupandt.qixian;

            this.txqijia = loupandt.qijia.ToString("0");

            this.txjunjia = loupandt.junjia.ToString("0");
            this.txwuyecost = loupandt.wuyecost.ToString("0.00");

            this.selzhuangxiu = loupandt.zhuangxiu;
            this.txselldate = loupandt.selldate;

            this.txentironment = Solrizo.Utils.StringUtils.ToHtml(loupandt.entironment);

            this.txtraffic = Solrizo.Utils.StringUtils.ToHtml(loupandt.traffic);

            this.txpeitao = Solrizo.Utils.StringUtils.ToHtml(loupandt.peitao);

            this.txjiancai = Solrizo.Utils.StringUtils.ToHtml(loupandt.jiancai);

            this.txselltel = loupandt.selltel;

            // The logo path is taken straight from the record, whereas the location image below
            // gets an /upimage/ prefix.
            this.imgLogo.Src = loupandt.logopic;
            this.clicknum = loupandt.clicknum.ToString();

            this.clickscore = loupandt.clickscore.ToString("0.00");
        }

        /// <summary>
        /// Runs four image queries, one per type id, and builds a new LoupanimageBN for each query
        /// with its own loupanid and typeid conditions.
        /// </summary>
        public void getImage()
        {
            Solrizo.DravoLia.Business.LoupanimageBN houseimage = new LoupanimageBN(this.Page);
            houseimage.Queryloupanid(Convert.ToInt32(this.Hidden1.Value));
            houseimage.Querytypeid(1);
            DataTable dt = houseimage.GetList();
            // Only the first row's sid is kept. When the type has no rows, logoid stays empty.
            if (dt.Rows.Count > 0)
                this.logoid = dt.Rows[0]["sid"].ToString();
            houseimage = new LoupanimageBN(this.Page);
            houseimage.Queryloupanid(Convert.ToInt32(this.Hidden1.Value));
            houseimage.Querytypeid(4);
            dt = houseimage.GetList();
            if (dt.Rows.Count > 0)
            {
                this.weizhiid = dt.Rows[0]["sid"].ToString();
                // The location image path is /upimage/ followed by the stored filename.
                imgWeizhi.Src = "/upimage/" + dt.Rows[0]["filename"].ToString();
            }

            //huxing image
            houseimage = new LoupanimageBN(this.Page);
            houseimage.Queryloupanid(Convert.ToInt32(this.Hidden1.Value));
            houseimage.Querytypeid(2);
            dt = houseimage.GetList();
            // When a type has no rows, the DataList gets no data source and binds no items.
            if (dt.Rows.Count > 0)
                this.dlHuxing.DataSource = dt;

            //xiangce image
            houseimage = new LoupanimageBN(this.Page);
            houseimage.Queryloupanid(Convert.ToInt32(this.Hidden1.Value));
            houseimage.Querytypeid(3);
            dt = houseimage.GetList();
            if (dt.Rows.Count > 0)
                this.dlXiangce.DataSource = dt;

            // The page-wide DataBind binds every control and evaluates binding expressions in the
            // markup. getScore runs after this call, but getLiuyan calls DataBind again, which
            // picks up the score fields.
            this.DataBind();
        }

        /// <summary>
        /// Uses only the first row LouscoreBN returns for this sid. With no rows, every score field
        /// stays empty. A stored 4.5 is shown as "4.50".
        /// </summary>
        public void getScore()
        {
            Solrizo.DravoLia.Business.LouscoreBN louscore = new LouscoreBN(this.Page);

            louscore.Querylousid(Convert.ToInt32(this.Hidden1.Value));
            DataTable dt = louscore.GetList();
            if (dt.Rows.Count > 0)
            {

                this.price = Convert.ToSingle(dt.Rows[0]["price"]).ToString("0.00");
                this.traffic = Convert.ToSingle(dt.Rows[0]["traffic"]).ToString("0.00");
                this.invironment = Convert.ToSingle(dt.Rows[0]["invironment"]).ToString("0.00");
                this.housetype = Convert.ToSingle(dt.Rows[0]["housetype"]).ToString("0.00");
                this.wuye = Convert.ToSingle(dt.Rows[0]["wuye"]).ToString("0.00");
                this.quality = Convert.ToSingle(dt.Rows[0]["quality"]).ToString("0.00");
                // param1 is the one value converted to an integer and printed without decimals.
                this.param1 = Convert.ToInt32(dt.Rows[0]["param1"]).ToString();
                this.avescore = Convert.ToSingle(dt.Rows[0]["avescore"]).ToString("0.00");
            }
        }

        /// <summary>
        /// Sets a lousid condition and also passes the sid to GetTopList with a count of "5". The
        /// resulting table is bound through another page-wide DataBind.
        /// </summary>
        public void getLiuyan()
        {
            Solrizo.DravoLia.Business.LouliuyanBN loustemper = new LouliuyanBN(this.Page);
            loustemper.Querylousid(Convert.ToInt32(this.Hidden1.Value));
            DataTable dt = loustemper.GetTopList("5", this.Hidden1.Value);
            this.dLiuyan.DataSource = dt;
            this.DataBind();
        }

        #region Web 窗体设计器生成的代码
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
            this.Load += new System.EventHandler(this.Page_Load);
            this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
            this.bnLiuyan.ServerClick += new System.EventHandler(this.bnLiuyan_ServerClick);
            this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
            this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
        }
        #endregion

        /// <summary>
        /// Writes an inline script that opens housescore.aspx in a new window. The sid is parsed
        /// back to an integer before it goes into the URL. The script is written ahead of the
        /// page's rendered markup.
        /// </summary>
        private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {

            Response.Write("<script>window.open('housescore.aspx?sid=" + Convert.ToInt32(this.Hidden1.Value).ToString() + "');</script>");
        }

        /// <summary>
        /// An empty message is ignored. An empty nickname is replaced by a fixed default name, and
        /// the field shows that name until it is cleared below.
        /// </summary>
        private void bnLiuyan_ServerClick(object sender, System.EventArgs e)
        {
            if (txContent.Value == "") return;
            Solrizo.DravoLia.Business.LouliuyanBN lianhe = new LouliuyanBN(this.Page);
            Solrizo.DravoLia.Structure.LouliuyanDT lianhedt = new LouliuyanDT();
            if (txNichen.Value == "") txNichen.Value = "网友";
            lianhedt.youke = txNichen.Value;
            // The message body goes through ToHtml before storing, while the nickname is stored as
            // entered.
            lianhedt.content = Solrizo.Utils.StringUtils.ToHtml(txContent.Value);
            // The time stamp is the server's local time.
            lianhedt.wtime = System.DateTime.Now;
            lianhedt.lousid = Convert.ToInt32(this.Hidden1.Value);
            lianhe.Add(lianhedt);

            // Page_Load already bound the list before this handler ran. Clearing the inputs and
            // calling getLiuyan again rebinds it so the new message appears among the newest five.
            CommonDialog.Show("谢谢您的留言!");
            txNichen.Value = txContent.Value = "";
            getLiuyan();
        }

        /// <summary>
        /// Opens the full message list for this sid in a new window.
        /// </summary>
        private void LinkButton1_Click(object sender, System.EventArgs e)
        {

            Response.Write("<script>window.open('liuyanlist.aspx?sid=" + Convert.ToInt32(this.Hidden1.Value).ToString() + "');</script>");
        }

        /// <summary>
        /// Opens the same scoring page as ImageButton1.
        /// </summary>
        private void LinkButton2_Click(object sender, System.EventArgs e)
        {

            Response.Write("<script>window.open('housescore.aspx?sid=" + Convert.ToInt32(this.Hidden1.Value).ToString() + "');</script>");
        }
    }
}
