/*
 * Lists news of type id 20 in the DataGridTable dgdList, using paging helpers inherited from
 * CommonBasePage. Each load turns the posted title, from-date and to-date fields into a SQL
 * condition string kept in txFilter, which dgdList_DataBinding passes to NewsBN as its Filter. The
 * page number travels in a packed parameter string held in txtParamstr. The first request unpacks
 * it and restores the page, postbacks read it back, and every bind writes the current page number
 * into it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.houseshow
{
    /// <summary>
    /// housenews 的摘要说明。
    /// </summary>
    public class housenews : Solrizo.Common.CommonBasePage
    {
        protected Solrizo.Common.DataGridTable dgdList;
        protected System.Web.UI.WebControls.TextBox txtParamstr;
        protected System.Web.UI.WebControls.TextBox txFilter;
        protected System.Web.UI.WebControls.TextBox typesid;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        private void Page_Load(object sender, System.EventArgs e)
        {
            //过滤器
            string filterstr, fromstr, tostr;
            filterstr = "";
            fromstr = "";
            tostr = "";

            // Single quotes in the title are doubled before it goes inside the like pattern.
            if (Request.Form["txtitle"] != null && Request.Form["txtitle"].ToString() != "")
                filterstr += " and title like '%" + Request.Form["txtitle"].ToString().Replace("'", "''") + "%' ";
            //datefrom
            if (Request.Form["txfrom"] != null && Request.Form["txfrom"].ToString() != "")
            {
                fromstr = Request.Form["txfrom"].ToString().Replace("'", "''");
                filterstr += " and pubdate>='" + fromstr + "'";
            }
            //dateto
            if (Request.Form["txto"] != null && Request.Form["txto"].ToString() != "")
            {
                tostr = Request.Form["txto"].ToString().Replace("'", "''");
                filterstr += " and pubdate<='" + tostr + "'";
            }

            // The type condition is always appended, so filterstr always begins with " and ".
            filterstr += " and typeid=20 ";
            string str0 = filterstr.ToString();
            // Removes the first four characters, the space and "and". For example, " and typeid=20
            // " becomes " typeid=20 ".
            if (str0.TrimStart(' ').StartsWith("and")) str0 = str0.Substring(4);
            txFilter.Text = str0;
            // Only on the first request is typesid set to 20 and the saved page restored. For
            // example, pageno "3" becomes index 2 before binding.
            if (!this.IsPostBack)
            {
                this.typesid.Text = "20";
                ParamValue = UnPack();
                this.txtParamstr.Text = PackPart(ParamValue);
                string strtemp = GetValue("pageno");
                if (strtemp != null) dgdList.CurrentPageIndex = Convert.ToInt32(strtemp) - 1;
                dgdList.DataBind();
            }
            else
            {
                // A postback only restores ParamValue. Rebinding the grid is left to
                // PageIndexChanged.
                ParamValue = UnPackPart(this.txtParamstr.Text);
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
            this.Load += new System.EventHandler(this.Page_Load);
            this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
            this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);

        }
        #endregion

        /// <summary>
        /// Filter is set only when txFilter has text, and both branches then call GetList. After
        /// SetPage, the one-based page number is stored as pageno and packed back into txtParamstr.
        /// </summary>
        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {
            NewsBN newbn = new NewsBN(this.Page);
            DataTable dt = new DataTable();
            if (this.typesid.Text != "")
                newbn.Querytypeid(Convert.ToInt32(this.typesid.Text));
            if (this.txFilter.Text.Trim() != "")
            {
                newbn.Filter = this.txFilter.Text;
                dt = newbn.GetList();
            }
            else dt = newbn.GetList();

            SetPage(this.dgdList, dt);
            AddValue("pageno", Convert.ToString(this.dgdList.CurrentPageIndex + 1));
            this.txtParamstr.Text = PackPart(ParamValue);


        }

        /// <summary>
        /// Setting the new index and calling DataBind runs dgdList_DataBinding, which saves that
        /// page number.
        /// </summary>
        private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            this.dgdList.CurrentPageIndex = e.NewPageIndex;
            this.dgdList.DataBind();
        }

        /// <summary>
        /// Header and footer rows have ItemIndex -1 and are skipped. Cells 0, 1 and 2 hold the
        /// title, URL and date. The title is cut to 24 characters and followed by a month-day
        /// suffix, so month 3, day 7 gives "(3-7)".
        /// </summary>
        private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            if (e.Item.ItemIndex > -1)
            {
                string title = e.Item.Cells[0].Text;
                if (title.Length > 24) title = title.Substring(0, 24);
                string url = e.Item.Cells[1].Text;
                DateTime psdatetime = Convert.ToDateTime(e.Item.Cells[2].Text);
                string datestr = "(" + psdatetime.Month + "-" + psdatetime.Day + ")";

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("·<a href=../" + url + " target=_blank>" + title + "</a>");
                sb.Append(datestr);
                e.Item.Cells[0].Text = sb.ToString();
            }
        }
    }
}
