/*
 * Lists news items in a paged grid, alongside a list of recent forum topics and an ad slot.
 * Page_Load sets header from the type given by sid and rebuilds bbs and flash1 as HTML strings on
 * every request. On first load it turns posted title and date fields into a filter kept in
 * ViewState, restores the paging parameters and binds the grid. dgdList_DataBinding queries
 * NewsBN, hands the table to SetPage and records pageno, and ItemDataBound rewrites each row's
 * first cell into a link.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.DravoLia.Business;  
using Solrizo.DravoLia.Structure;
using BbsBN;

namespace Solrizo.DravoLia.Web.adviser
{
    public class newslist : CommonBasePage
    {
        protected DataGridTable dgdList;
        protected System.Web.UI.WebControls.TextBox txtParamstr;
        protected System.Web.UI.WebControls.TextBox txFilter;
        protected System.Web.UI.WebControls.TextBox typesid;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        public string bbs="";
        public string header="";
        public string flash1="";
        BbsBN.MainTable Article=new BbsBN.MainTable();

        private void Page_Load(object sender, System.EventArgs e)
        {
			if (!Page.IsPostBack && Request["sid"]!=null)
			{
				NewstypeBN nt=new NewstypeBN(this.Page);
				NewstypeDT ntdt=nt.Get(Convert.ToInt32(Request["sid"]));
				header=ntdt.typename;
				typesid.Text=Request["sid"].ToString();
			}
            //取出论坛数据列表(Header)
            StringBuilder sb=new StringBuilder();
            // ArticleTopRepeater is asked for 12 topics; each is linked to topicshow.aspx by
            // ArticleType and ArticleId, with titles cut to 14 characters.
            System.Data.DataTable d=Article.ArticleTopRepeater(12,"bbsarticle").Tables[0];
            for (int i=0;i<d.Rows.Count;i++)
            {
                sb.Append("·<a href=../bbsnet/topicshow.aspx?id=" + d.Rows[i]["ArticleType"].ToString() + "&aid=" + d.Rows[i]["ArticleId"].ToString() + "  target=_blank>");
                string abc=d.Rows[i]["ArticleMotif"].ToString();
                if (abc.Length>14) abc=abc.Substring(0,14);
                sb.Append( abc + "</a><br>");
            }
          //粗取出数据列表(Header)
            bbs=sb.ToString();
            
            //处理Flash广告
            AdmanageBN a=new AdmanageBN(this.Page);
			AdmanageDT dt=a.Get(9);
            string fn=dt.filename;
            string r="";
			// An adtype of 2 renders the file as an embed sized by width and height; any other
			// type renders it as a plain image.
			if (dt.adtype.Equals(2))
                r="<embed src="+fn+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+dt.width+" height="+dt.height+"></embed>";
			else
                r="<img src="+fn+">";
            flash1=r;

            if (!Page.IsPostBack)
			{
				//从页面请求获得查询条件
				string from="";
				string to="";
				string filter="";
				if (Request.Form["txtitle"]!=null && Request.Form["txtitle"].ToString()!="")
					filter=filter+" and title like '%"+Request.Form["txtitle"].ToString().Replace("'","''")+"%' ";
				if (Request.Form["txfrom"]!=null && Request.Form["txfrom"].ToString()!="")
				{ 
					from=Request.Form["txfrom"].ToString().Replace("'","''");
					filter=filter+" and pubdate>='"+from+"'";
				}
				if (Request.Form["txto"]!=null && Request.Form["txto"].ToString()!="")
				{ 
					to=Request.Form["txto"].ToString().Replace("'","''");
					filter=filter+" and pubdate<='"+to+"'";
				}
                // The type clause is always appended, so the filter is never empty and the plain
                // GetList branch in dgdList_DataBinding is not reached from here.
                filter+=" and (typeid=8 or typeid=10 or typeid=11 or typeid=12 or typeid=13) ";
				string valu=filter.ToString();
				// Substring(4) drops the leading " and": " and title like '%x%'" becomes " title
				// like '%x%'", keeping one space.
				if (valu.TrimStart(' ').StartsWith("and"))
					valu=valu.Substring(4);
				txFilter.Text=valu;
				ViewState["filter"]=valu;

				// ParamValue is packed into txtParamstr, and postbacks read it back with
				// UnPackPart.
				ParamValue=UnPack();
				txtParamstr.Text=PackPart(ParamValue);
                                
				//翻到请求并传递的页面
				string page=GetValue("pageno");
				if(page!=null)
                    dgdList.CurrentPageIndex=Convert.ToInt32(page)-1;
				dgdList.DataBind();
			}
			else
			{
				ParamValue=UnPackPart(txtParamstr.Text);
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler (this.dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound+=new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private  void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			NewsBN newsbn=new NewsBN(this.Page);
			DataTable dt=new DataTable();
			if (typesid.Text!="")
                newsbn.Querytypeid(Convert.ToInt32(typesid.Text));
			if (Convert.ToString(ViewState["filter"]).Trim()!="")
			{
				newsbn.Filter=Convert.ToString(ViewState["filter"]);
				dt=newsbn.GetList();
			}
			else
				dt=newsbn.GetList();
			SetPage(dgdList,dt);
			// The 1-based page is written back into ParamValue and repacked, so it survives the
			// next postback.
			AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text=PackPart(ParamValue);		
		}

		private void dgdList_PageIndexChanged(Object source,System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex= e.NewPageIndex;
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(Object sender,System.Web.UI.WebControls.DataGridItemEventArgs e)  
		{
			// ItemIndex is -1 for header and footer rows, so only data rows are rewritten.
			if (e.Item.ItemIndex>-1)
			{ 
				string str1= e.Item.Cells[0].Text;
				if (str1.Length>24)
					str1=str1.Substring(0,24);
				string str2=e.Item.Cells[1].Text;
				DateTime str3=Convert.ToDateTime(e.Item.Cells[2].Text);
				// Cell 0 is cut to 24 characters, cell 1 becomes the link path under the parent
				// folder, and cell 2 becomes a month-day suffix, so 5 March gives (3-5).
				string date="("+str3.Month+"-"+str3.Day+")";
				StringBuilder sb=new StringBuilder();
				sb.Append("·<a href=../"+str2+" target=_blank>"+str1+"</a>");
				sb.Append(date);
				e.Item.Cells[0].Text=sb.ToString();
            }
        }
	}
}
