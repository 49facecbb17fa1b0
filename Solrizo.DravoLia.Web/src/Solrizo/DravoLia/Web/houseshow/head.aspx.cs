/*
 * Builds the markup for advertisement record 3, fetched through AdmanageBN on every load, and
 * leaves it in the public field flash1 for the control's markup to output. The record's adtype
 * picks an embed tag or an img tag, and both are sized from the record's width and height.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Solrizo.DravoLia.Web.houseshow
{
    public class head : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds the ad markup. It stays empty until Page_Load has run, so the markup can only see
        /// a value after the Load event.
        /// </summary>
        public String flash1 = "";
        private void Page_Load(object sender, System.EventArgs e)
        {
            Solrizo.DravoLia.Business.AdmanageBN admanage = new Solrizo.DravoLia.Business.AdmanageBN(this.Page);
            //model of admanagement
            Solrizo.DravoLia.Structure.AdmanageDT admanagedt = admanage.Get(3);
            string filepath = admanagedt.filename;

            // Only adtype 2 gets the embed tag. Every other value, including any other ad type,
            // falls through to the img tag.
            if (admanagedt.adtype.Equals(2))//if type is flash is 2
            {
                //flash displaying format
                flash1 = "<embed src=" + filepath + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + admanagedt.width.ToString() + " height=" + admanagedt.height.ToString() + "></embed>";
            }
            else
            {
                //pic displaying format
                flash1 = "<img src=" + filepath + " width=" + admanagedt.width.ToString() + " height=" + admanagedt.height.ToString() + ">";
            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent attaches Page_Load to Load. Without that wiring, flash1 would never
        /// be filled.
        /// </summary>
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
    }
}
