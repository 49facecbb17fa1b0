/*
 * Lists news items in a paged DataGridTable, beside a block of recent forum topics and a banner
 * that are both rebuilt on every request. On the first request, Page_Load builds a where clause
 * from the posted txtitle, txfrom and txto fields plus a fixed typeid set, and keeps it in
 * ViewState. It also restores the page number from the packed parameters and binds the grid.
 * Binding runs dgdList_DataBinding, which queries NewsBN, pages the table and repacks the page
 * number into txtParamstr. On postbacks, the parameters are unpacked from txtParamstr instead.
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
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.lawshow
{
	public class newslist : Solrizo.Common.CommonBasePage
	{
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.TextBox txFilter;
		/// <summary>
		/// Carries the sid value across postbacks through its view state. dgdList_DataBinding
		/// restricts by type only when it is non-blank.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox typesid;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		public string bbs = "";
		public string header="";
		public string flash1 = "";
		private BbsBN.MainTable Article=new BbsBN.MainTable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if( !Page.IsPostBack )
			{
                // Without sid, header stays empty and typesid stays blank, so the list is not
                // restricted to one type.
                if ( Request["sid"]!=null ) 
				{
				Solrizo.DravoLia.Business.NewstypeBN _newstype = new NewstypeBN(Page);
				Solrizo.DravoLia.Structure.NewstypeDT _newstypeDT=_newstype.Get(Convert.ToInt32(Request["sid"]));
					header=_newstypeDT.typename;
					typesid.Text= Request["sid"].ToString();
				}
	
			}
		
			//论坛信息
			System.Text.StringBuilder bbsText=new System.Text.StringBuilder();
			// Takes the first table of the 12-row forum query. Each row becomes a link that opens
			// in a new window.
			System.Data.DataTable dt3= Article.ArticleTopRepeater(12,"bbsarticle").Tables[0];
			for(int i=0;i<dt3.Rows.Count;i++)
			{
				bbsText.Append("·<a href=../bbsnet/topicshow.aspx?id="+	dt3.Rows[i]["ArticleType"].ToString()+"&aid="+dt3.Rows[i]["ArticleId"].ToString() +"  target=_blank"+">");
				string newsTitle=dt3.Rows[i]["ArticleMotif"].ToString();
				// Titles longer than 14 characters are cut to their first 14 with no ellipsis. For
				// example, a 20-character title shows only its first 14 characters.
				if(newsTitle.Length>14)
					newsTitle=newsTitle.Substring(0,14);
				bbsText.Append(newsTitle+"</a><br>");
			}
			bbs = bbsText.ToString();
			//论坛信息结束
			
			Solrizo.DravoLia.Business.AdmanageBN admanage = new AdmanageBN(this.Page );
			// Record 12 is used here. With adtype 2 the embed tag gets a fixed 500 by 60 size, and
			// otherwise the img tag has no size.
			Solrizo.DravoLia.Structure.AdmanageDT admanageDT=admanage.Get(12);
			string user_file =admanageDT.filename;
			string flashtext="";
			if(admanageDT.adtype.Equals(2))
				flashtext = "<embed src="+user_file+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=500 height=60></embed>";
			else
				flashtext = "<img src="+user_file+">";
			flash1=flashtext;
		
			//参数设置
			if(!Page.IsPostBack)
			{
				string from="";
				string to="";
				string txtitle="";
				if(Request.Form["txtitle"]!=null && Request.Form["txtitle"].ToString()!="")
					txtitle=txtitle+" and title like '%"+Request.Form["txtitle"].ToString().Replace("'","''")+"%' ";
				if(Request.Form["txfrom"]!=null && Request.Form["txfrom"].ToString()!="")
				{
					from=Request.Form["txfrom"].ToString().Replace("'","''");
					txtitle=txtitle+" and pubdate>='"+ from  +"'";   
				}
				if(Request.Form["txto"]!=null && Request.Form["txto"].ToString()!="")
				{
					to=Request.Form["txto"].ToString().Replace("'","''");
					txtitle=txtitle+" and pubdate<='"+to +"'";
				}
				// The typeid condition is always appended, so the clause is never empty at this
				// point.
				txtitle +=" and (typeid=15 or typeid=16 or typeid=17 or typeid=18) ";
				string whereString=txtitle.ToString();
				// Every fragment starts with a single space and then "and", so Substring(4)
				// removes " and". For example, with only a title of tax, " and title like '%tax%'
				// ..." becomes " title like '%tax%' ...".
				if(whereString.TrimStart().StartsWith("and"))
					whereString=whereString.Substring(4);
				txFilter.Text=whereString;
				// Storing the clause in ViewState lets later page changes reuse it after the
				// posted fields are gone.
				ViewState["newsFilter"]=whereString;
				ParamValue = this.UnPack();
				txtParamstr.Text = PackPart(ParamValue);
				string pageno = GetValue("pageno");
				// pageno is 1-based while CurrentPageIndex is 0-based. For example, "3" selects
				// index 2.
				if(pageno != null) dgdList.CurrentPageIndex = Convert.ToInt32(pageno) - 1; 
				dgdList.DataBind();  
			}
			else
			{
				// On postbacks, the parameters come back from the text box that PackPart filled on
				// the previous render.
				ParamValue = UnPackPart(txtParamstr.Text);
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
		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.NewsBN newsBN = new NewsBN(this.Page);
			DataTable dt=new DataTable();
			if(typesid.Text!="") 
				newsBN.Querytypeid(Convert.ToInt32(typesid.Text));
			// A null or whitespace filter calls GetList without setting Filter. Otherwise Filter
			// is set first.
			string filter = ViewState["newsFilter"] as string;
			if (filter != null && filter.Trim() != "") 
			{
				newsBN.Filter = filter;
				dt= newsBN.GetList();
			}
			else
			{
				dt= newsBN.GetList();
			}
			CommonBasePage.SetPage(this.dgdList, dt);
			// The page number is stored 1-based, so index 0 is saved as "1". It is repacked into
			// txtParamstr so the next postback restores the same page.
			AddValue("pageno", Convert.ToString(this.dgdList.CurrentPageIndex + 1));
			txtParamstr.Text = PackPart(ParamValue);
		}

		
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// DataBind reruns dgdList_DataBinding, which queries again with the stored filter for
			// the new page.
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
            // Header, footer and pager rows have an ItemIndex of -1, so only data rows are
            // rewritten.
            if (e.Item.ItemIndex > -1)
			{
				// Cells 0, 1 and 2 are read as title, link and date. Titles are cut to their first
				// 24 characters.
				string title = e.Item.Cells[0].Text;
				if (title.Length > 24)
					title = title.Substring(0, 24);				
				string link = e.Item.Cells[1].Text;
				// Convert.ToDateTime throws if the cell text is not a date. The month and day are
				// shown without zero padding, so the second of March shows as (3-2).
				DateTime it = Convert.ToDateTime(e.Item.Cells[2].Text);
				string str=  "(" + it.Month + "-" +it.Day + ")";
				System.Text.StringBuilder filterWords = new System.Text.StringBuilder();
                filterWords.Append("·<a href=../" + link + " target=_blank>");
				filterWords.Append(title + "</a>");
				filterWords.Append(str);
				// Only cell 0 is replaced with the link, title and date. Cells 1 and 2 keep their
				// text.
				e.Item.Cells[0].Text =filterWords.ToString();
 
			}
		 
		}
	}
}
