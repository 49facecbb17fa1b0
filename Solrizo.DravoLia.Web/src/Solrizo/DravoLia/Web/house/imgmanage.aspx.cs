/*
 * Shows the images that LoupanimageBN returns for the id in the sid request value. Type ids 1 and
 * 4 each fill one image, imgLogo and imgWeizhi, from their first row. Type ids 2 and 3 are bound
 * as lists to dlHuxing and dlXiangce. The queries run only on the first request, and a postback
 * does not query again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// imgmanage 的摘要说明。
	/// </summary>
	public class imgmanage :parentpage
	{
        /// <summary>
        /// These stay empty when no row of the matching type exists; logoid and sid1 receive the
        /// same value, as do weizhiid and sid2.
        /// </summary>
        public string logoid = "";
        public string weizhiid = "";
        public string sid1 = "";
        public string sid2 = "";
        protected System.Web.UI.WebControls.DataList dlHuxing;
        protected System.Web.UI.HtmlControls.HtmlImage imgLogo;
        protected System.Web.UI.HtmlControls.HtmlImage imgWeizhi;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.WebControls.DataList dlXiangce;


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



        private void Page_Load(object sender, System.EventArgs e)
        {

            // The id is read on every load, postbacks included, and each of the four queries below
            // parses it as an int.
            Hidden1.Value = Request["sid"].ToString();
            if (!this.Page.IsPostBack)
            {
               

                // Each query uses a new LoupanimageBN filtered on the same id and one type id, so
                // the four results are independent.
                LoupanimageBN logolist = new LoupanimageBN(Page);
                logolist.Queryloupanid(Convert.ToInt32(Hidden1.Value));
                logolist.Querytypeid(1);
                DataTable logodt = logolist.GetList();



                if (logodt.Rows.Count > 0)
                {
                    logoid = logodt.Rows[0]["sid"].ToString();
                    // The URL is the site-rooted /upimage/ folder plus the stored file name, e.g.
                    // a.jpg gives /upimage/a.jpg.
                    imgLogo.Src = "/upimage/" + logodt.Rows[0]["filename"];
                    sid1 = logodt.Rows[0]["sid"].ToString();
                }

                LoupanimageBN weizhilist = new LoupanimageBN(Page);
                weizhilist.Queryloupanid(Convert.ToInt32(Hidden1.Value));
                weizhilist.Querytypeid(4);
                DataTable weizhidt = weizhilist.GetList();
                



                if (weizhidt.Rows.Count > 0)
                {
                    weizhiid = weizhidt.Rows[0]["sid"].ToString();
                    imgWeizhi.Src = "/upimage/" + weizhidt.Rows[0]["filename"];
                    sid2 = weizhidt.Rows[0]["sid"].ToString();
                }


                LoupanimageBN huxinglist = new LoupanimageBN(Page);
                huxinglist.Queryloupanid(Convert.ToInt32(Hidden1.Value));
                huxinglist.Querytypeid(2);
                DataTable huxingdt = huxinglist.GetList();

                // With no rows the DataSource stays unset and the DataList shows no items.
                if (huxingdt.Rows.Count > 0)
                    dlHuxing.DataSource = huxingdt;

                LoupanimageBN xiangcelist = new LoupanimageBN(Page);
                xiangcelist.Queryloupanid(Convert.ToInt32(Hidden1.Value));
                xiangcelist.Querytypeid(3);
                DataTable xiangce = xiangcelist.GetList();
               
                if (xiangce.Rows.Count > 0)
                    dlXiangce.DataSource = xiangce;
                
                
                // A single page-level bind, made after every source and field is set, binds both
                // DataLists together.
                this.DataBind();

            }


        }













        
       


	}
}
