/*
 * Renders a company home page for the member sid given in the query string, with search forms for
 * sale and lease listings. On the first request, getInfo fills the search drop-downs from the
 * dictionary and zone tables. On any request carrying sid, Page_Load loads the company row into
 * public strings for the markup, then getHouse binds up to 12 sale and 12 lease listings to the
 * two grids. Each search button turns the chosen filters into a SQL where fragment, stores it in
 * Session, and redirects with the same sid; lendz.aspx reads the "houselend" value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;

namespace Solrizo.DravoLia.Web.twohouseshow
{ 
	/// <summary>
	///  indexz 的摘要说明。
	/// </summary>
	public class indexz : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlarea;
		protected System.Web.UI.WebControls.DropDownList dlprice;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.WebControls.DropDownList dlzone2;
		protected System.Web.UI.WebControls.DropDownList dltype2;
		protected System.Web.UI.WebControls.DropDownList dlprice2;
		protected System.Web.UI.WebControls.DropDownList dlarea2;
		protected System.Web.UI.WebControls.DropDownList dlfitment2;
		protected System.Web.UI.HtmlControls.HtmlInputText keyword;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnQuery;
		protected System.Web.UI.HtmlControls.HtmlInputText keyword2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnQuery2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;	
		/// <summary>
		/// Filled in Page_Load and read by the markup; they reset to empty on every request, and
		/// url and email end up holding ready-made anchor HTML.
		/// </summary>
		public string name="";
		public string address="";
		public string url="";
		public string email="";
		public string tel="";
		public string content="";
		public string fax="";
		public string sid="";
 

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Items added here persist through view state, so filling them again on a postback
            // would duplicate every option.
            if(!this.Page.IsPostBack)
                getInfo();
            // This block runs on postbacks too, as long as the URL still carries sid.
            if(Request["sid"]!=null)
            {
                Hidden1.Value=Request["sid"].ToString();//值会被清空，除非是在binding，包含DataBinding事件中，所以必须用hidden保存
                // sid mirrors the hidden value so the markup can print it.
                sid=Hidden1.Value;
                CompanyfdcBN comfdcBll=new CompanyfdcBN(this.Page);
                comfdcBll.Queryparam2(Hidden1.Value);
                DataTable dt=comfdcBll.GetList();
                // With no matching company the display strings stay empty, but getHouse below
                // still runs for this sid.
                if(dt.Rows.Count>0)
                {
                    name=dt.Rows[0]["name"].ToString();
                    address=dt.Rows[0]["address"].ToString();
                    string str=dt.Rows[0]["url"].ToString();
                    url="<a href='http://"+str+"' target='_blank'>"+str+"</a>";
                    string em=dt.Rows[0]["email"].ToString();
                    email="<a href='mailto:"+em+"'>"+em+"</a>";
                    tel=dt.Rows[0]["tel"].ToString();
                    content=dt.Rows[0]["content"].ToString();
                    fax=dt.Rows[0]["fax"].ToString();
                    // Replaces the raw content just read with its StringUtils.ToHtml form.
                    content=Solrizo.Utils.StringUtils.ToHtml(content);
                }
            // getHouse depends on Hidden1 having been set above.
            getHouse();
            }
        }
        /// <summary>
        /// Every list starts with a "不限" item whose value is empty, at index 0. The search handlers
        /// treat SelectedIndex 0 as "no filter". Each item uses the typename or zonename as both
        /// text and value, so the selected value is the literal text placed in the where clause.
        /// The same ListItem instance is added to both the sale and lease lists.
        /// </summary>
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
            dltype2.Items.Add(li);
            for(i=0;i<dt.Rows.Count;i++)
            {
                li=new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
                dltype.Items.Add(li);
                dltype2.Items.Add(li);
            }
            //装修状况
            housedicBll=new HousedictionaryBN(this.Page);
            housedicBll.Querytypesid(3);
            dt=housedicBll.GetList();
            li=new ListItem("不限","");
            dlfitment.Items.Add(li);
            dlfitment2.Items.Add(li);
            for(i=0;i<dt.Rows.Count;i++)
            {
                li=new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
                dlfitment.Items.Add(li);
                dlfitment2.Items.Add(li);
            }

           
            //产权形式
            housedicBll=new HousedictionaryBN(this.Page);
            housedicBll.Querytypesid(4);
            dt=housedicBll.GetList();
            li=new ListItem("不限","");
            dlchan.Items.Add(li);
            for(i=0;i<dt.Rows.Count;i++)
            {
                li=new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
                dlchan.Items.Add(li);
            }
            //区域
            ZoneBN zonebBll=new ZoneBN(this.Page);
            DataTable dtzone=zonebBll.GetList();
            li=new ListItem("不限","");
            dlzone.Items.Add(li);
            dlzone2.Items.Add(li);
            for(i=0;i<dtzone.Rows.Count;i++)
            {
                li=new ListItem(dtzone.Rows[i]["zonename"].ToString(),dtzone.Rows[i]["zonename"].ToString());
                dlzone.Items.Add(li);
                dlzone2.Items.Add(li);
            }
            // Binds the whole page, including both grids, once the lists are filled.
            this.DataBind();
        }

        /// <summary>
        /// Restricts both queries to this member and memtype twice: once through the Query* setters
        /// and once through strwhere. For example, sid 15 gives "memsid =15 and memtype='中介'", and
        /// that same string is reused for the lease table.
        /// </summary>
        public void getHouse()
        {
            HousesellBN housebbll=new HousesellBN(this.Page);
            housebbll.Querymemtype("中介");
            // Convert.ToInt32 throws if sid is not numeric, unlike the TryParse used by the search
            // handlers.
            int memsid=Convert.ToInt32(Hidden1.Value);
            housebbll.Querymemsid(memsid);
            string strwhere="memsid ="+memsid+" and memtype='中介'";
            //公司主页显示12条信息
            DataTable dt=housebbll.GetTopList(12,strwhere);
            DataGrid1.DataSource=dt;
            HouselendBN housetbll=new HouselendBN(this.Page);
            housetbll.Querymemtype("中介");
            housetbll.Querymemsid(Convert.ToInt32(Hidden1.Value));
            DataTable dtt=housetbll.GetTopList(12,strwhere);
            DataGrid2.DataSource=dtt;
            // Binds after both DataSource values are set, so both grids show their rows.
            this.DataBind();
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// Handlers are attached before base.OnInit, so Page_Load is hooked in time for the Load
        /// event.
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
            this.bnQuery.ServerClick += new System.EventHandler(this.bnQuery_ServerClick);
            this.bnQuery2.ServerClick += new System.EventHandler(this.bnQuery2_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

        }
		#endregion

        /// <summary>
        /// Each chosen filter appends " and ...". Price and area values are appended unquoted, so
        /// their option values must be complete SQL conditions. The keyword has single quotes
        /// doubled.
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
            if(dlchan.SelectedIndex>0)
            {
                strsql.Append(" and chanquan='"+dlchan.SelectedValue+"'");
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
            // The member condition is always appended last, so the string always starts with "
            // and" and always ends with the tail that lendz checks for.
            strsql.Append(" and memsid="+memsid+" and memtype='中介'");
            string strwhere=strsql.ToString();
            // Substring(4) drops the leading " and", e.g. " and memsid=15 and memtype='中介'"
            // becomes " memsid=15 and memtype='中介'".
            if(strwhere.TrimStart(' ').StartsWith("and"))
                strwhere=strwhere.Substring(4);
            // The target page reads its filter from Session, not from the URL.
            Session["housesell"]=strwhere;
                                   
            // Only sid travels in the URL, so the target page can restore its own hidden field.
            Response.Redirect("sellz.aspx?sid="+Hidden1.Value+"");
        }

        /// <summary>
        /// Same as the sale search, but without the property-form filter, and it stores the clause
        /// under "houselend" for lendz.aspx.
        /// </summary>
        private void bnQuery2_ServerClick(object sender, System.EventArgs e)
        {
            System.Text.StringBuilder strsql=new System.Text.StringBuilder();
            if(dlzone2.SelectedIndex>0)
            {
                strsql.Append(" and housezone='"+dlzone2.SelectedValue+"'");
            }
            if(dltype2.SelectedIndex>0)
            {
                strsql.Append(" and type='"+dltype2.SelectedValue+"'");
            }
            if(dlfitment2.SelectedIndex>0)
            {
                strsql.Append(" and fitment='"+dlfitment2.SelectedValue+"'");
            }
            if(dlprice2.SelectedIndex>0)
            {
                strsql.Append(" and "+dlprice2.SelectedValue);
            }
            if(dlarea2.SelectedIndex>0)
            {
                strsql.Append(" and "+dlarea2.SelectedValue);
            }
            if(keyword2.Value!="")
            {
                strsql.Append(" and housename like '%"+keyword2.Value.Replace("'","''")+"%'");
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
