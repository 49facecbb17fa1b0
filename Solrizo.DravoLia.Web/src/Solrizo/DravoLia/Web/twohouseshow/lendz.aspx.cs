/*
 * Pages through one member company's lease listings and offers a search form for them. Page_Load
 * acts only when sid is in the query string: it keeps sid in Hidden1, loads the company name, and
 * copies Session["houselend"] into Hidden2. On the first request it restores the page number from
 * the base class's packed parameters and binds the grid. The grid's DataBinding handler chooses
 * between the session where clause and a plain member query, then records the current page in
 * txtParamstr. The search button rewrites the session clause and redirects back to this page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.DravoLia.Business;

namespace Solrizo.DravoLia.Web.twohouseshow
{
	/// <summary>
	///		lendz 的摘要说明。
	/// </summary>
	public class lendz : Solrizo.Common.CommonBasePage
	{
		/// <summary>
		/// The first item of every drop-down is the empty "不限" entry, and bnQuery relies on it
		/// being at index 0.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlprice;
		protected System.Web.UI.WebControls.DropDownList dlarea;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected Solrizo.Common.DataGridTable DataGridTable1;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.HtmlControls.HtmlInputText keyword;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnQuery;

		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
 		public string name="";

		private void Page_Load(object sender, System.EventArgs e)
		{
            if(Request["sid"]!=null)
            {
                Hidden1.Value=Request["sid"].ToString();//需要用hidden值保存
                CompanyfdcBN comfdcBll=new CompanyfdcBN(this.Page);
                comfdcBll.Queryparam2(Hidden1.Value);
                DataTable dt=comfdcBll.GetList();
                if(dt.Rows.Count>0)
                    name=dt.Rows[0]["name"].ToString();
                if(Session["houselend"] !=null)
                    Hidden2.Value=Session["houselend"].ToString();
                // On a postback the parameter set comes back from txtParamstr, which the
                // DataBinding handler keeps current.
                if(!this.Page.IsPostBack)
                {
                    base.ParamValue=base.UnPack();
                    this.txtParamstr.Text=base.PackPart(base.ParamValue);
                    // pageno is stored 1-based, so "3" selects CurrentPageIndex 2.
                    string strpageno=base.GetValue("pageno");
                    if(strpageno != null)
                        DataGridTable1.CurrentPageIndex=Convert.ToInt32(strpageno)-1;
                    // getInfo ends with Page.DataBind, which binds the grid again, so DataBinding
                    // runs twice on a first request.
                    this.DataGridTable1.DataBind();
                    getInfo();
                }
                else
                    base.ParamValue=base.UnPackPart(txtParamstr.Text);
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
            this.DataGridTable1.DataBinding += new System.EventHandler(this.DataGridTable1_DataBinding);
            this.DataGridTable1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridTable1_PageIndexChanged);
            this.bnQuery.ServerClick += new System.EventHandler(this.bnQuery_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

        }
		#endregion

        public void getInfo()
        {
            //户型
            int i=0;
            ListItem li=new ListItem();
            HousedictionaryBN housedicBll=new HousedictionaryBN(this.Page);
            housedicBll.Querytypesid(1);
            DataTable dt=housedicBll.GetList();
            li=new ListItem("不限","");
            dltype.Items.Add(li);
            for(i=0;i<dt.Rows.Count;i++)
            {
                li=new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
                dltype.Items.Add(li);
            }
            //装修状况
            housedicBll=new HousedictionaryBN(this.Page);
            housedicBll.Querytypesid(3);
            dt=housedicBll.GetList();
            li=new ListItem("不限","");
            dlfitment.Items.Add(li);
            for(i=0;i<dt.Rows.Count;i++)
            {
                li=new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
                dlfitment.Items.Add(li);
            }
            ZoneBN zonebBll=new ZoneBN(this.Page);
            DataTable dtzone=zonebBll.GetList();
            li=new ListItem("不限","");
            dlzone.Items.Add(li);
            for(i=0;i<dtzone.Rows.Count;i++)
            {
                li=new ListItem(dtzone.Rows[i]["zonename"].ToString(),dtzone.Rows[i]["zonename"].ToString());
                dlzone.Items.Add(li);
            }

            this.DataBind();

        
        }
        /// <summary>
        /// Uses the session clause only if it ends with this page's member condition. For Hidden1
        /// "15", the clause must end with " memsid=15 and memtype='中介'", so a clause saved for
        /// another company is ignored.
        /// </summary>
        private void DataGridTable1_DataBinding(object sender, System.EventArgs e)
        {
            HouselendBN housesbll=new HouselendBN(this.Page);
            DataTable dt=new DataTable();
            string strwhere=Session["houselend"]==null?"":Session["houselend"].ToString();
            int curmemsid;
            int.TryParse(Hidden1.Value,out curmemsid);
            if (!strwhere.EndsWith(" memsid="+curmemsid+" and memtype='中介'",StringComparison.Ordinal))
                strwhere="";
            if(strwhere=="")
            {                
                // Convert.ToInt32 throws here for a non-numeric sid, although the TryParse above
                // gives 0.
                housesbll.Querymemsid(Convert.ToInt32(Hidden1.Value));
                housesbll.Querymemtype("中介");
                dt=housesbll.GetList();
            }
            else
                dt=housesbll.GetList(strwhere);
            // The filtered table is handed to the grid through CommonBasePage.SetPage.
            CommonBasePage.SetPage(DataGridTable1,dt);
            //页码（游标位置）
            base.AddValue("pageno",Convert.ToString(DataGridTable1.CurrentPageIndex+1));
            // Repacks the parameters so the next postback unpacks the current page number.
            this.txtParamstr.Text=base.PackPart(base.ParamValue);
        }

        private void DataGridTable1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Rebinding runs the DataBinding handler again, which re-reads the session filter for
            // the new page.
            DataGridTable1.CurrentPageIndex=e.NewPageIndex;
            DataGridTable1.DataBind();
        }

        /// <summary>
        /// Builds the clause the same way as indexz, so the member condition is always last. The
        /// redirect produces a fresh, non-postback request that rebinds using the new Session
        /// value.
        /// </summary>
        private void bnQuery_ServerClick(object sender, System.EventArgs e)
        {
            System.Text.StringBuilder strsql=new System.Text.StringBuilder();
            if(dlzone.SelectedIndex>0)
            {
                strsql.Append(" and housezone='"+dlzone.SelectedValue+"'");
            }
            if(dltype.SelectedIndex>0)
            {
                strsql.Append(" and type='"+dltype.SelectedValue+"'");
            }
            if(dlfitment.SelectedIndex>0)
            {
                strsql.Append(" and fitment='"+dlfitment.SelectedValue+"'");
            }
            if(dlprice.SelectedIndex>0)
            {
                strsql.Append(" and "+dlprice.SelectedValue);
            }
            if(dlarea.SelectedIndex>0)
            {
                strsql.Append(" and "+dlarea.SelectedValue);
            }
            if(keyword.Value!="")
            {
                strsql.Append(" and housename like '%"+keyword.Value.Replace("'","''")+"%'");
            }
            int memsid=0;
            int.TryParse(Hidden1.Value,out memsid);
            strsql.Append(" and memsid="+memsid+" and memtype='中介'");
            string strwhere=strsql.ToString();
            if(strwhere.TrimStart(' ').StartsWith("and"))
                strwhere=strwhere.Substring(4);
            Session["houselend"]=strwhere;        
 
            Response.Redirect("lendz.aspx?sid="+Hidden1.Value+"");
        }
    }
}
