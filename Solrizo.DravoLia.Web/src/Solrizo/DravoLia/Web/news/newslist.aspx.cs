/*
 * Renders a news list page. On every request it builds an HTML list of the latest bbs topics and
 * the markup for ad record 1 into public strings. On the first request it turns the posted title
 * and date fields into a SQL filter kept in ViewState, restores the paging parameters and binds
 * the grid. Binding reads that filter and the type id in typesid, and packs the current page
 * number into txtParamstr so postbacks can rebuild ParamValue from it.
 */
using System;
using System.Data;
using Solrizo.Common;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BbsBN;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.news
{
	/// <summary>
	/// newslist 的摘要说明。
	/// </summary>
	public class newslist : Solrizo.Common.CommonBasePage
	{
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.TextBox txFilter;
		MainTable Article=new MainTable();
		public string bbs="";
		public string header="";
		public string flash1="";
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.TextBox typesid;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// The sid query value, when present, sets the heading from its news type and is
				// kept in typesid, so later bindings limit the list to that type.
				if(Request["sid"]!=null)
				{
					NewstypeBN ebn=new NewstypeBN(Page);
					NewstypeDT edt=ebn.Get(Convert.ToInt32(Request["sid"]));
					header=edt.typename;
					typesid.Text=Request["sid"].ToString();
				}
			}

			//bbs信息
			StringBuilder sb=new StringBuilder();
			DataTable tbl = (Article.ArticleTopRepeater(12,"bbsarticle")).Tables[0];
			for(int i=0;i<tbl.Rows.Count;i++)
			{
				sb.Append("·<a href=../bbsnet/topicshow.aspx?id="+tbl.Rows[i]["ArticleType"].ToString()+"&aid="+tbl.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string tt=tbl.Rows[i]["ArticleMotif"].ToString();
				// Titles are cut to 14 characters with no ellipsis.
				if(tt.Length>14)
					tt = tt.Substring(0,14);
				sb.Append(tt+"</a><br>");
			}
			bbs=sb.ToString();
			AdmanageBN abn=new AdmanageBN(Page);
			AdmanageDT adt=abn.Get(1);
			string filename=adt.filename;
			string flashstr="";
			// Type 2 is rendered as a Flash embed sized from the record, and any other type as a
			// plain image.
			if(adt.adtype.Equals(2))
				flashstr="<embed src="+filename+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+adt.width+" height="+adt.height+"></embed>";
			else
				flashstr="<img src="+filename+">";
			flash1=flashstr;

			if(!Page.IsPostBack)
			{
				//搜索栏目
				string strFrom="";string strTo="";
				string strSql="";
				if(Request.Form["txtitle"] != null && Request.Form["txtitle"].ToString() != "")
					strSql = strSql+" and title like '%"+Request.Form["txtitle"].ToString().Replace("'","''")+"%' ";                                    
				if(Request.Form["txfrom"]!=null && Request.Form["txfrom"].ToString() !="")
				{
					strFrom = Request.Form["txfrom"].ToString().Replace("'","''");
					strSql = strSql+" and pubdate>='"+strFrom+"'";
				}
				if(Request.Form["txto"]!=null && Request.Form["txto"].ToString() !="")
				{
					strTo = Request.Form["txto"].ToString().Replace("'","''");
					strSql = strSql+" and pubdate<='"+strTo+"'";
				}
				// Every clause begins with " and", and the type clause is always appended, so the
				// filter is never empty after this line.
				strSql+=" and (typeid=1 or typeid=2 or typeid=3 or typeid=5 or typeid=6) ";
				string filters = strSql.ToString();
				// Drops the leading " and": for " and title like '%x%' " Substring(4) leaves "
				// title like '%x%' ".
				if(filters.TrimStart(' ').StartsWith("and"))
					filters = filters.Substring(4);
			 
				txFilter.Text = filters;
				ViewState["filter"] = filters;
				
				base.ParamValue = base.UnPack();
				txtParamstr.Text = base.PackPart(base.ParamValue);
				string pageno = base.GetValue("pageno");
				// pageno is stored 1-based, so a stored "3" selects CurrentPageIndex 2.
				if(pageno!=null)
					dgdList.CurrentPageIndex = Convert.ToInt32(pageno)-1;
				dgdList.DataBind();
			}
			else 
				base.ParamValue=base.UnPackPart(txtParamstr.Text);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			NewsBN bn = new NewsBN(Page);
			DataTable dt = new DataTable();
			if(typesid.Text!="")
				bn.Querytypeid(Convert.ToInt32(typesid.Text));
			string filter=ViewState["filter"] as string;
			if(filter!=null && filter.Trim()!="")
			{
				bn.Filter=filter;
				dt=bn.GetList();
			}
			else
				dt=bn.GetList();
			SetPage(dgdList,dt);
			
			// Records the 1-based page just bound and repacks the parameters, so a postback
			// restores it through UnPackPart.
			AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text=base.PackPart(base.ParamValue);
		}
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// ItemIndex is -1 for header and footer rows, which keep their text.
			if(e.Item.ItemIndex>-1)
			{
				string newstitle=e.Item.Cells[0].Text;
				if(newstitle.Length>24)
					newstitle=newstitle.Substring(0,24);
				string newsurl=e.Item.Cells[1].Text;
				// Cell 1 supplies the link target and cell 2 the date; a month of 3 and a day of 5
				// give "(3-5)", and cell 0 is replaced by the finished link.
				DateTime pubdate=Convert.ToDateTime(e.Item.Cells[2].Text);
				string strdate="("+pubdate.Month+"-"+pubdate.Day+")";
				StringBuilder sb=new StringBuilder();
				sb.Append("·<a href=../"+newsurl+" target=_blank>"+newstitle+"</a>");
				sb.Append(strdate);
				e.Item.Cells[0].Text=sb.ToString();

			}
		}
	}
}
