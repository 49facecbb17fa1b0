/*
 * Searches houses for sale through HousesellBN, building a SQL-style filter string from the posted
 * search form fields each time dgdList binds. Page_Load restores ParamValue and the saved page on
 * the first request, or restores ParamValue from txtParamstr on postbacks. Binding then calls
 * getData, hands the rows to SetPage and stores the 1-based page back. Text values pass through
 * SqlText and numeric values through SqlNumber before they are joined into the filter. A field
 * left at its default, or one that cannot be parsed, adds no clause.
 */
using System;
using System.Data;
using System.Globalization;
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
    /// houselist 的摘要说明。
    /// </summary>
    public class houselists : Solrizo.Common.CommonBasePage
    {
        #region 引入
        protected Solrizo.UI.WebControls.DataGridTable dgdList;
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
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
                if (pageno != null)
                    this.dgdList.CurrentPageIndex = Convert.ToInt32(pageno) - 1;

                this.dgdList.DataBind();
            }
            else
                ParamValue = UnPackPart(this.txtParamstr.Text);
            #endregion
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Returns the number re-formatted in invariant culture, or null when it does not parse.
        /// NumberStyles.Number accepts surrounding spaces, a leading sign, thousands separators and
        /// a decimal point, so " 1,200.5 " becomes "1200.5".
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return null;
        }
        private DataTable getData()
        {
            DataTable dt = new DataTable();
      

            // Each matching field appends a clause that starts with a space followed by "and", and
            // the leading one is removed further down.
            string filter = "";

            // A value of "0" in the select fields means no restriction, so no clause is added.
            if (Request.Form["zone"] != null && Request.Form["zone"].ToString() != "0")
                filter = filter + " and housezone='" + SqlText(Request.Form["zone"].ToString()) + "' ";
            if (Request.Form["hutype"] != null && Request.Form["hutype"].ToString() != "0")
                filter = filter + " and type='" + SqlText(Request.Form["hutype"].ToString()) + "' ";
            if (Request.Form["copyright"] != null && Request.Form["copyright"].ToString() != "0")
                filter = filter + " and chanquan='" + SqlText(Request.Form["copyright"].ToString()) + "' ";
            if (Request.Form["zhuangxiu"] != null && Request.Form["zhuangxiu"].ToString() != "0")
                filter = filter + " and fitment='" + SqlText(Request.Form["zhuangxiu"].ToString()) + "' ";
            // The range bounds are inclusive. An empty or non-numeric entry is skipped rather than
            // placed in the filter.
            if (Request.Form["afrom"] != null && Request.Form["afrom"].ToString() != "" && SqlNumber(Request.Form["afrom"].ToString()) != null)
                filter = filter + " and area>=" + SqlNumber(Request.Form["afrom"].ToString()) + " ";
            if (Request.Form["ato"] != null && Request.Form["ato"].ToString() != "" && SqlNumber(Request.Form["ato"].ToString()) != null)
                filter = filter + " and area<=" + SqlNumber(Request.Form["ato"].ToString()) + " ";
            if (Request.Form["pfrom"] != null && Request.Form["pfrom"].ToString() != "" && SqlNumber(Request.Form["pfrom"].ToString()) != null)
                filter = filter + " and sellprice>=" + SqlNumber(Request.Form["pfrom"].ToString()) + " ";
            if (Request.Form["pto"] != null && Request.Form["pto"].ToString() != "" && SqlNumber(Request.Form["pto"].ToString()) != null)
                filter = filter + " and sellprice<=" + SqlNumber(Request.Form["pto"].ToString()) + " ";
            if (Request.Form["source"] != null && Request.Form["source"].ToString() != "全部")
                filter = filter + " and memtype='" + SqlText(Request.Form["source"].ToString()) + "' ";
            // datediff with day and getdate keeps rows registered 0 to N days before today, so "7"
            // keeps the last seven days. Besides the literal sentinel, a non-numeric value also
            // adds no clause.
            if (Request.Form["day"] != null && Request.Form["day"].ToString() != "全部" && SqlNumber(Request.Form["day"].ToString()) != null)
                filter = filter + " and datediff(day,regdate,getdate())<=" + SqlNumber(Request.Form["day"].ToString()) + " ";
            // The surrounding % wildcards let the name match anywhere inside housename.
            if(Request.Form["housename"]!=null&&Request.Form["housename"].ToString()!="")
                filter = filter + " and housename like '%"+SqlText(Request.Form["housename"].ToString())+"%' ";
            string ftr = filter.ToString();
            // For example, " and type='x'  and area>=50 " passes this check, and Substring(4)
            // removes " and", leaving " type='x'  and area>=50 ". This relies on exactly one
            // leading space, because TrimStart only affects the check. An empty filter stays as
            // the empty string.
            if (ftr.TrimStart(' ').StartsWith("and"))
            {
                ftr = ftr.Substring(4);
            }
            HousesellBN hs = new HousesellBN(this.Page);
            hs.Filter = ftr;
            dt = hs.GetList();
      
            return dt;
        }
        #endregion
        #region dgdList
        /// <summary>
        /// Runs on every DataBind, so a page change on postback rebuilds the filter from that
        /// postback's Request.Form values.
        /// </summary>
        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {
            DataTable dt = getData();
            SetPage(this.dgdList, dt);
            AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex + 1));
            this.txtParamstr.Text = PackPart(this.ParamValue);
        }
        /// <summary>
        /// Setting the index before DataBind makes both the rebound grid and the stored pageno
        /// reflect the chosen page.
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
