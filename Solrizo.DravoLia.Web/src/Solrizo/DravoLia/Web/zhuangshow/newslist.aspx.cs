/*
 * Lists news items with paging, a sidebar of recent forum topics and a banner. On first load it
 * can name the news type from sid, builds a SQL filter from the posted title and date-range fields
 * plus a fixed typeid clause, stores it in view state and binds the grid. The DataBinding handler
 * applies that filter, pages the rows through SetPage and records the page number in the packed
 * parameter string kept in txtParamstr. On postback the parameters are restored from that text
 * box.
 */
namespace Solrizo.DravoLia.Web.zhuangshow
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.Common;
	using System.Text;
	using System.Data.SqlClient;
	/// <summary>
	///		Summary description for newslist.
	///	</summary>
	public class newslist : CommonBasePage
	{
		public string bbs="";
		private BbsBN.MainTable Article=new BbsBN.MainTable();
		public string header="";
		public string flash1="";
		#region "UI"
		protected DataGridTable dgdList;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.TextBox txFilter;
		protected System.Web.UI.WebControls.TextBox typesid;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion 

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				if(Request["sid"]!=null)
				{
					NewstypeBN ntbn=new NewstypeBN(this.Page);
					NewstypeDT ntdt=ntbn.Get(System.Convert.ToInt32(Request["sid"]));
					header=ntdt.typename;
					typesid.Text=Request["sid"].ToString();
				}
			}

			StringBuilder bbsdate=new StringBuilder();
			// Runs on every request. Each row becomes a link built from ArticleType and ArticleId,
			// with the topic title cut to 14 characters.
			DataTable dt=Article.ArticleTopRepeater(12,"bbsarticle").Tables[0];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				bbsdate.Append("·<a href=../bbsnet/topicshow.aspx?id="+dt.Rows[i]["ArticleType"].ToString()+"&aid="+dt.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string temstr=dt.Rows[i]["ArticleMotif"].ToString();
				if(temstr.Length>14)temstr=temstr.Substring(0,14);
				bbsdate.Append(temstr+"</a><br>");
			}
			bbs=bbsdate.ToString();
			
			AdmanageBN adbn=new AdmanageBN(this.Page);
			AdmanageDT addt=adbn.Get(12);
			string url=addt.filename;
			string str="";
			// Ad type 2 becomes a Flash embed at a fixed 500 by 60; any other type is a plain
			// image with no size.
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=500 height=60></embed>";
			}
			else
			{
				str="<img src="+url+">";
			}
			flash1=str;
			

		
			if(!this.Page.IsPostBack)
			{
				string from="";
				string to="";
				string newstitle="";
				if(Request.Form["txtitle"]!=null&&Request.Form["txtitle"].ToString()!="")
				{
					// Each clause begins with " and ", and single quotes are doubled so the typed
					// value stays inside its SQL string literal.
					newstitle=newstitle+" and title like '%"+Request.Form["txtitle"].ToString().Replace("'","''")+"%' ";
				}
				if(Request.Form["txfrom"]!=null&&Request.Form["txfrom"].ToString()!="")
				{
					from=Request.Form["txfrom"].ToString().Replace("'","''");
					newstitle=newstitle+" and pubdate>='"+from+"'";
				}
				if(Request.Form["txto"]!=null&&Request.Form["txto"].ToString()!="")
				{
					to=Request.Form["txto"].ToString().Replace("'","''");
					newstitle=newstitle+" and pubdate<='"+to+"'";
				}
				newstitle=newstitle+" and (typeid=14 or typeid=19 or typeid=22) ";
				string filter=newstitle.ToString();
				// TrimStart only tests the prefix; Substring(4) cuts the untrimmed text, removing
				// the leading " and". With no posted fields the filter becomes " (typeid=14 or
				// typeid=19 or typeid=22) ".
				if(filter.TrimStart().StartsWith("and"))filter=filter.Substring(4);

				// View state keeps the filter so that page changes on later postbacks reuse it
				// without the posted fields.
				this.ViewState["NewsFilter"]=filter;
				txFilter.Text=filter; 
				ParamValue=UnPack();

				txtParamstr.Text=PackPart(ParamValue);
				string pageno = GetValue("pageno");
				// A pageno entry from the unpacked parameters reopens that 1-based page, so pageno
				// 3 sets index 2.
				if (pageno!=null)
					dgdList.CurrentPageIndex=System.Convert.ToInt32(pageno) -1;
				dgdList.DataBind();
			}
			else
				ParamValue=UnPackPart(txtParamstr.Text);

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
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region DataGrid event
		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			NewsBN bn = new NewsBN(this.Page);
			DataTable dt=new DataTable();
			if(typesid.Text!="")
				bn.Querytypeid(System.Convert.ToInt32(typesid.Text));
			string filter=this.ViewState["NewsFilter"] as string;
			if (filter != null && filter.Trim() != "")
			{
				bn.Filter = filter;
				dt = bn.GetList();
			}
			else
				dt = bn.GetList();
			
			SetPage(dgdList, dt);
			// The current 1-based page is stored back and repacked so that a postback restores it.
			AddValue("pageno",System.Convert.ToString(dgdList.CurrentPageIndex + 1));
			txtParamstr.Text=PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex=e.NewPageIndex;
			//重新DataBind
			dgdList.DataBind();
                        
		}

		private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header and footer items have ItemIndex -1 and are left unchanged.
			if(e.Item.ItemIndex>-1)
			{
				string str1=e.Item.Cells[0].Text;
				if(str1.Length>24)str1=str1.Substring(0,24);
				string str2=e.Item.Cells[1].Text;
				// Cells 0 to 2 hold the title, the link path and the date. The title is cut to 24
				// characters and the date is shown as month-day, so month 3, day 5 gives (3-5). A
				// cell that isn't a date makes ToDateTime throw.
				DateTime dtTime= System.Convert.ToDateTime(e.Item.Cells[2].Text) ;	//发布日期			
				
				string dstStr="("+dtTime.Month.ToString()+"-"+dtTime.Day.ToString()+")";
					
				StringBuilder se =new StringBuilder();
				se.Append("·<a href=../"+str2+" target=_blank>"+str1+"</a>");
				
				se.Append(dstStr);
				e.Item.Cells[0].Text=se.ToString();
                
			}

		}
		#endregion
	}
}
