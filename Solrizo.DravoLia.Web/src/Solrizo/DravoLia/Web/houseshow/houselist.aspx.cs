/*
 * Lists loupan records for a zone given by sid, twelve per page in DataList1, with first,
 * previous, next and last links and a page drop-down. Every load rebuilds two headline link lists
 * from NewsBN (type ids 8 and 13), the ad markup for slot 4 and the zone name. The first
 * non-postback request with sid then starts paging at page one. Paging state lives in ViewState
 * under CurrentPageIndex and pageCount: paging moves the index, then initdata queries again, binds
 * the current page, and rebuilds the drop-down and link states. TextBox1 holds the zone id that
 * getDataSource filters on.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.houseshow
{
    /// <summary>
    /// houselist 的摘要说明。
    /// </summary>
    public class houselist : System.Web.UI.Page
    {

        /// <summary>
        /// baodian and hetong hold ready-made link markup for the page to output. flash2 holds the
        /// ad markup.
        /// </summary>
        public string baodian = "";
        public string hetong = "";
        public string zone = "";
        public string flash2 = "";
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        /// <summary>
        /// All zones from ZoneBN, public for the page markup.
        /// </summary>
        public System.Data.DataTable zDt = new System.Data.DataTable();
        protected System.Web.UI.WebControls.DataList DataList1;
        
        protected System.Web.UI.WebControls.Label lab_pageInfo;
        protected System.Web.UI.WebControls.LinkButton lbtn_first;
        protected System.Web.UI.WebControls.LinkButton lbtn_next;
        protected System.Web.UI.WebControls.LinkButton lbtn_pre;
        protected System.Web.UI.WebControls.LinkButton lbtn_last;
        protected System.Web.UI.WebControls.DropDownList drp_PageJumping;

        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox txzone;
        /// <summary>
        /// Starts empty on every request because each request gets a new page instance. As a
        /// result, OnpageBtn_Command always runs paging("first").
        /// </summary>
        private string cmdStr = "";
        /// <summary>
        /// Only used inside initdata, which sets it back to null at the end.
        /// </summary>
        protected PagedDataSource pds;
        private void Page_Load(object sender, System.EventArgs e)
        {            
            Solrizo.DravoLia.Business.ZoneBN zonebn = new Solrizo.DravoLia.Business.ZoneBN(this.Page);
            this.zDt = zonebn.GetList();

            int i;
            //get bao dian
            Solrizo.DravoLia.Business.NewsBN newsbn = new Solrizo.DravoLia.Business.NewsBN(this.Page);
            newsbn.Querytypeid(8);
            System.Data.DataTable dt;
             dt= newsbn.GetTopList(14);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for(i=0;i<dt.Rows.Count;i++)
            {
                // Links point one folder up, to the stored filename.
                sb.Append("·<a href=../" + dt.Rows[i]["filename"].ToString() + "  target=_blank>");
                String str=dt.Rows[i]["title"].ToString();
                // Titles longer than 14 characters are cut to their first 14 with no ellipsis. A
                // 20-character title therefore shows 14.
                if (str.Length > 14) str = str.Substring(0, 14);
                sb.Append(str + "</a><br>");
            }
            baodian=sb.ToString();


            //get 合同文本
            newsbn = new Solrizo.DravoLia.Business.NewsBN(this.Page);
            // Same list built again for type id 13, again taking the top 14 rows.
            newsbn.Querytypeid(13);
            dt= newsbn.GetTopList(14);
            sb = new System.Text.StringBuilder();
           

            for(i=0;i<dt.Rows.Count;i++)
            {
                sb.Append("·<a href=../" + dt.Rows[i]["filename"].ToString() + "  target=_blank>");
                String str=dt.Rows[i]["title"].ToString();
                if (str.Length > 14) str = str.Substring(0, 14);
                sb.Append(str + "</a><br>");
            }
            hetong=sb.ToString();
    

            Solrizo.DravoLia.Business.AdmanageBN admanage = new Solrizo.DravoLia.Business.AdmanageBN(this.Page);
            //model of admanagement
            Solrizo.DravoLia.Structure.AdmanageDT admanagedt = admanage.Get(4);
            string filepath = admanagedt.filename;
            // Same ad choice as the header control, but for record 4: adtype 2 gives an embed tag
            // and anything else an img tag.
            if (admanagedt.adtype.Equals(2))//if type is flash is 2
            {
                //flash displaying format
                flash2 = "<embed src=" + filepath + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + admanagedt.width.ToString() + " height=" + admanagedt.height.ToString() + "></embed>";
            }
            else
            {
                //pic displaying format
                flash2 = "<img src=" + filepath + " width=" + admanagedt.width.ToString() + " height=" + admanagedt.height.ToString() + ">";
            }



            // A sid overwrites TextBox1 on every request, postbacks included, so the list always
            // follows the sid in the request.
            if (Request["sid"] != null)
            {
                this.TextBox1.Text=Request["sid"].ToString();
                Solrizo.DravoLia.Business.ZoneBN zone_1 = new Solrizo.DravoLia.Business.ZoneBN(this.Page);
                Solrizo.DravoLia.Structure.ZoneDT zone_dt1 = zone_1.Get(Convert.ToInt32(this.TextBox1.Text));

                this.zone = zone_dt1.zonename;

            }
            
            // Paging starts only on the first request that has a sid. Postbacks rely on the paging
            // handlers, and without a sid nothing is bound.
            if(!this.Page.IsPostBack && Request["sid"]!=null) OnpageBtn_Command();
        }

        

        /// <summary>
        /// Reads the stored page index, defaulting to 0 and storing that default on first use. It
        /// then runs the full query again and lets PagedDataSource cut out 12 rows. With 30 rows,
        /// PageCount is 3 and index 2 shows rows 25 to 30.
        /// </summary>
        public void initdata()
        {
            int currentPageIndex=0;
            if(this.ViewState["CurrentPageIndex"]!=null)
                currentPageIndex=int.Parse(this.ViewState["CurrentPageIndex"].ToString());
            else
                this.ViewState["CurrentPageIndex"]=0;

            DataView dv=getDataSource().DefaultView;

            pds = new PagedDataSource();
            pds.DataSource = dv;
            pds.AllowPaging = true;
            pds.PageSize = 12;
            pds.CurrentPageIndex=currentPageIndex;
            this.DataList1.DataSource = pds;
            this.DataList1.DataBind();

            // The label shows the page size, the total row count, and the current and total page
            // numbers, with the index shown one-based.
            lab_pageInfo.Text="每页12条/共"+dv.Count+"条记录  当前第"+(pds.CurrentPageIndex+1)+"页/共"+pds.PageCount+"页";
            // pageCount is kept in ViewState so the "last" command can use it on a later postback.
            this.ViewState["pageCount"]=pds.PageCount;

            if(pds != null) pds=null;

            // bindList gets the one-based page number, while enableBtn below gets the zero-based
            // index.
            bindList(drp_PageJumping,(int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]+1);

            enableBtn((int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]);

        }

        private void OnpageBtn_Command()
        {
            if(cmdStr == "")
            {
                cmdStr="first";
                paging(cmdStr);
            }
        }

        //首页、上一页、下一页、末页
        private void pageBtn_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            // An empty CommandName is treated as "first".
            if(e.CommandName.Length == 0)
                cmdStr="first";
            else
                cmdStr = e.CommandName;


            
            paging(cmdStr);

        }

        //跳页
        private void drp_PageJumping_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            pageJump(drp_PageJumping);
        }

        //分页
        private void paging(string cmdName)
        {
            // Any other name, including the empty string from pageJump, leaves CurrentPageIndex
            // unchanged. That lets pageJump set the index itself and reuse the rebind. "next" and
            // "pre" step by one, and enableBtn disables the links at either end.
            switch(cmdName)
            {
                case "first"://首页
                    this.ViewState["CurrentPageIndex"]=0;
                    break;
                case "next"://下一页
                    this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]+1;
                    break;
                case "pre"://上一页
                    this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]-1;
                    break;
                case "last"://末页
                    // Three pages give a last index of 2.
                    this.ViewState["CurrentPageIndex"]=int.Parse(this.ViewState["pageCount"].ToString())-1;
                    break;

            }
             initdata();//数据绑定
            
        }

        //设置分页按钮状态
        private void enableBtn(int pageCount,int currentPageIndex)
        {
            // With zero or one page, all links are off. On the first page only next and last are
            // on, and on the last page only first and pre. For example, pageCount 3 with index 2
            // matches the last-page case because 3 equals 2 + 1.
            if (pageCount <= 1)
                btnTrueOrFalse(false,false,false,false);
            else if (currentPageIndex == 0)//首页
                btnTrueOrFalse(false,true,false,true);

            else if (pageCount == currentPageIndex + 1)//末页
                btnTrueOrFalse(true,false,true,false);
            else
                btnTrueOrFalse(true,true,true,true);
        }

        /// <summary>
        /// The arguments are in the order first, next, pre, last, which differs from the order of
        /// the "first" and "pre" pair in enableBtn's calls.
        /// </summary>
        private void btnTrueOrFalse(bool first,bool next,bool pre,bool last)
        {
            lbtn_first.Enabled=first;
            lbtn_next.Enabled=next;
            lbtn_pre.Enabled=pre;
            lbtn_last.Enabled=last;
        }

        /// 绑定下拉列表框
        private void bindList(ListControl lctl,int pageCount,int currentPageIndex)
        {
            // Rebuilds one item per page with the same text and value. It selects the item whose
            // text equals the passed number, so passing 2 selects item "2", the second page.
            lctl.Items.Clear();
            for (int i=1; i <= pageCount; i++) 
            {
                string iStr=i.ToString();//记录值

                lctl.Items.Add(new ListItem(iStr,iStr));

                if(lctl.Items[i-1].Text==currentPageIndex.ToString())
                    lctl.Items[i-1].Selected=true;
            }
        }

        //跳页
        private void pageJump(ListControl lctl)
        {
            // Turns the one-based selection into a zero-based index, so "3" becomes 2.
            this.ViewState["CurrentPageIndex"]=int.Parse(lctl.SelectedItem.Value)-1;
            paging("");

        }

        //生成数据源
        private DataTable getDataSource()
        {
            // Filters by zone only when TextBox1 has text, and always limits to companies whose
            // membercompany state is 1. If the query fails, it shows the message and returns null.
            DataTable dt=null;
            Solrizo.DravoLia.Business.LoupanBN  liuyanBN=new Solrizo.DravoLia.Business.LoupanBN(this.Page);

            try
            {
                string str = "";
                if (TextBox1.Text != "")
                    str = "select * from loupan where zoneid=" + Convert.ToInt32(TextBox1.Text) + " and companyid in (select sid from membercompany where state=1)";
                else str = "select * from loupan where companyid in (select sid from membercompany where state=1)";
                dt =
                    SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(), CommandType.Text, str).Tables[0];
            }
            catch (Exception ee)
            {
                CommonDialog.Show(ee.Message);
            }
            finally
            {
                liuyanBN.Dispose();
            }

            return dt;
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent wires the handlers. All four paging links share pageBtn_Command and
        /// are told apart only by their CommandName.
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
            this.lbtn_first.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
            this.lbtn_pre.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
            this.lbtn_next.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
            this.lbtn_last.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
            this.drp_PageJumping.SelectedIndexChanged += new System.EventHandler(this.drp_PageJumping_SelectedIndexChanged);
 
        }
        #endregion
    }
}
