/*
 * Pages through every purchase request returned by HousebuyBN, with no filter applied. On the
 * first request Page_Load restores ParamValue with UnPack, seeds dgdList's page from the stored
 * pageno and binds. On postbacks it restores ParamValue from txtParamstr instead. Each bind,
 * raised by DataBind, reloads the rows, hands them to SetPage, records the 1-based page and
 * repacks ParamValue into txtParamstr, so the page state survives between requests.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.UI;
using Solrizo.UI.WebControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.twohouseshow
{
    /// <summary>
    /// housebuylist 的摘要说明。
    /// </summary>
    public class houselistb : Solrizo.Common.CommonBasePage
    {
        #region 引入
        protected Solrizo.UI.WebControls.DataGridTable dgdList;
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        /// <summary>
        /// Carries the packed ParamValue between postbacks, and UnPackPart reads it back on each
        /// one.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtParamstr;
        #endregion
        #region MyRegion
        private void Page_Load(object sender, System.EventArgs e)
        {
            #region 翻页初始化
            if (!this.Page.IsPostBack)
            {
                ParamValue = UnPack();
                //UnPack():解压字符串到***.ParamValue的属性中
                this.txtParamstr.Text = PackPart(ParamValue);
                /*PackPart(ParamValue):返回ParamValue的第(PartNum-1) * PartLength开始的一段字符串，
                 *当partno*partlength超出字符串长度时返回字符串的结尾部分			
                 **/

                string pageno = GetValue("pageno");
                // pageno is 1-based, so "4" becomes CurrentPageIndex 3. Convert.ToInt32 throws on
                // a non-numeric value.
                if (pageno != null)
                    this.dgdList.CurrentPageIndex = Convert.ToInt32(pageno) - 1;

                this.dgdList.DataBind();
            }
            else
                ParamValue = UnPackPart(this.txtParamstr.Text);
            #endregion
        }
        private DataTable getData()
        {
            // This empty table is replaced by the result of GetList.
            DataTable dt = new DataTable();
            HousebuyBN hs = new HousebuyBN(this.Page);
            dt = hs.GetList();
            return dt;
        }
        #endregion
        #region dgdList
        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {
            DataTable dt = getData();
            SetPage(this.dgdList, dt);
            AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex + 1));
            this.txtParamstr.Text = PackPart(this.ParamValue);
        }
        /// <summary>
        /// The new index is set first, so the DataBind it triggers both shows and saves that page.
        /// </summary>
        private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            this.dgdList.CurrentPageIndex = e.NewPageIndex;
            this.dgdList.DataBind();
        }
        #endregion
        #region web SRAOOL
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
            this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);

            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

    }
}
