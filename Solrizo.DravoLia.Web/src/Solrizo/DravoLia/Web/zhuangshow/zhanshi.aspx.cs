/*
 * Shows a paged list of pictures for the room type given by sid, next to two short link lists. The
 * first request copies sid into TextBox1 and binds page one. Every request sets zhuangtype and
 * rebuilds the zixun and bbs HTML. The link buttons and the dropdown change
 * ViewState["CurrentPageIndex"] through paging. initdata then binds 12 rows per page and refreshes
 * the label, dropdown and buttons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Solrizo.DravoLia.Business;
using BbsBN;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.zhuangshow
{
	public class zhanshi : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lab_pageInfo;
		/// <summary>
		/// All four buttons share pageBtn_Command; paging moves the page only for "first", "next",
		/// "pre" and "last".
		/// </summary>
		protected System.Web.UI.WebControls.LinkButton lbtn_first;
		protected System.Web.UI.WebControls.LinkButton lbtn_next;
		protected System.Web.UI.WebControls.LinkButton lbtn_pre;
		protected System.Web.UI.WebControls.LinkButton lbtn_last;

		/// <summary>
		/// HTML fragment rebuilt on every request, postbacks included.
		/// </summary>
		public string bbs="";
		public string zixun="";
		private BbsBN.MainTable Article=new BbsBN.MainTable();
		/// <summary>
		/// Stays empty when TextBox1 holds anything other than "1" to "5".
		/// </summary>
		public string zhuangtype="";
	
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.DropDownList drp_PageJumping;
		protected System.Web.UI.WebControls.PagedDataSource pds;
		string cmdStr="";

		private void Page_Load(object sender, System.EventArgs e)
		{
            
			// Postback events fire after Load, so on a postback only those handlers rebind the
			// list.
			if (!Page.IsPostBack)
			{
				
				TextBox1.Text=Request["sid"].ToString();
				OnpageBtn_Command() ;
			}
			// Runs on every request, reading the text kept in TextBox1 rather than the query
			// string.
			switch(this.TextBox1.Text)
			{
				case "1":
					zhuangtype ="卧室";
					break;
				case "2":
					zhuangtype ="客厅";
					break;
				case "3":
					zhuangtype ="厨房";
					break;
				case "4":
					zhuangtype ="卫浴间";
					break;
				case "5":
					zhuangtype ="书房";
					break;
			}
			StringBuilder sb=new StringBuilder();
			int i=-1;
			Solrizo.DravoLia.Business.NewsBN news=new NewsBN(this.Page);
			news.Querytypeid(14);
			DataTable Dt=news.GetTopList(12);
			for(i=0;i<Dt.Rows.Count;i++)
			{
				sb.Append("·<a href=../" +Dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string news_title=Dt.Rows[i]["title"].ToString();
				// Titles are cut to 25 characters with no marker, so a 30-character title keeps
				// its first 25; encoding follows the cut.
				if(news_title.Length>25)
					news_title=news_title.Substring(0,25);
				sb.Append(HttpUtility.HtmlEncode(news_title) + "</a><br>");

			}
			this.zixun=sb.ToString();

			sb=new StringBuilder();
			DataTable bbsDT=Article.ArticleTopRepeater(13,"bbsarticle").Tables[0];
			for(i=0;i<bbsDT.Rows.Count;i++)
			{
				
				sb.Append("·<a href=../bbsnet/topicshow.aspx" 
					+ "?id=" +bbsDT.Rows[i]["ArticleType"].ToString()+"&aid="+bbsDT.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string article_title=bbsDT.Rows[i]["ArticleMotif"].ToString();
				if(article_title.Length>14)
					article_title=article_title.Substring(0,14);
				sb.Append(HttpUtility.HtmlEncode(article_title)+ "</a><br>");
			}
			this.bbs=sb.ToString();

		}

		#region 数据分页部分

		
		/// <summary>
		/// DataList数据绑定
		/// </summary>
		public void initdata()
		{
			int currentPageIndex=0;
			// With no stored index, paging starts at 0 and that 0 is saved for the casts below.
			if(this.ViewState["CurrentPageIndex"]!=null)
				currentPageIndex=int.Parse(this.ViewState["CurrentPageIndex"].ToString());
			else
				this.ViewState["CurrentPageIndex"]=0;

			DataView dv=this.getDataSource().DefaultView;

			pds=new PagedDataSource();
			pds.DataSource=dv;
			pds.AllowPaging=true;
			// With 30 rows, PageCount is 3 and index 2 shows rows 25 to 30, so the label reports
			// 30 records, page 3 of 3.
			pds.PageSize=12;
			pds.CurrentPageIndex =currentPageIndex;
			DataList1.DataSource=pds;
			DataList1.DataBind();
			lab_pageInfo.Text="每页12条/共"+dv.Count.ToString()+"条记录  当前第"+(pds.CurrentPageIndex+1).ToString()+"页/共"+pds.PageCount.ToString()+"页";
			// Kept in view state so "last" and the button states work on later postbacks.
			this.ViewState["pageCount"]=pds.PageCount;
			if(pds!=null)
				pds=null;
			this.bindList(drp_PageJumping,(int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]+1);		
			enableBtn((int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]);
		}

		#region OnpageBtn_Command
		/// <summary>
		/// OnpageBtn_Command
		/// </summary>
		private void OnpageBtn_Command()
		{
			// cmdStr is always empty on the first request, so this binds page one.
			if(cmdStr=="")
			{
				cmdStr="first";
				paging(cmdStr);	
			}
		}

		#endregion

		/// <summary>
		/// pageBtn_Command
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pageBtn_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			if(e.CommandName.Length==0)
				this.cmdStr="first";
			else
				this.cmdStr=e.CommandName;
			this.paging(this.cmdStr);
		}
		#region Events

		private void drp_PageJumping_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			pageJump(drp_PageJumping);
		}
		#endregion
		/// <summary>
		/// 区分分页方法
		/// </summary>
		/// <param name="cmdName"></param>
		private void paging(string cmdName)
		{
			// Any other name, such as the empty string from pageJump, keeps the stored index and
			// just rebinds.
			switch(cmdName)
			{
				case "first":
					this.ViewState["CurrentPageIndex"]=0;
					break;
				case "next":
					this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]+1;
					break;
				case "pre":
					this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]-1;
					break;
				case "last":
					this.ViewState["CurrentPageIndex"]=int.Parse(this.ViewState["pageCount"].ToString())-1;
					break;
			}
			this.initdata();
		}

		/// <summary>
		/// 使用按钮状态，参数为：总页数、当前页
		/// </summary>
		/// <param name="pageCount"></param>
		/// <param name="currentPageIndex"></param>
		private void enableBtn(int pageCount,int currentPageIndex)
		{
			// Arguments are first, next, pre, last: with 3 pages, index 0 enables only next and
			// last, and index 2 enables only first and pre.
			if(pageCount<=1)
				btnTrueOrFalse(false,false,false,false);
			else if(currentPageIndex==0)
				btnTrueOrFalse(false,true,false,true);
			else if(pageCount==currentPageIndex+1)
				btnTrueOrFalse(true,false,true,false);
			else
				btnTrueOrFalse(true,true,true,true);
		}

		/// <summary>
		/// 对应各分页按钮状态
		/// </summary>
		/// <param name="first"></param>
		/// <param name="next"></param>
		/// <param name="pre"></param>
		/// <param name="last"></param>
		private void btnTrueOrFalse(bool first,bool next,bool pre,bool last)
		{
			this.lbtn_first.Enabled=first;
			this.lbtn_next.Enabled=next;
			this.lbtn_pre.Enabled=pre;
			this.lbtn_last.Enabled=last;
		}

		/// <summary>
		/// 动态分页控件绑定
		/// </summary>
		/// <param name="lctl"></param>
		/// <param name="pageCount"></param>
		/// <param name="currentPageIndex"></param>
		private void bindList(ListControl lctl,int pageCount,int currentPageIndex)
		{
			lctl.Items.Clear();
			// One item per page, numbered from 1; zero pages leave the list empty.
			for(int i=1;i<=pageCount;i++)
			{
				string s=i.ToString();
				lctl.Items.Add(new ListItem(s,s));
				// Compares with the 1-based page passed in, so index 1 selects item "2".
				if(lctl.Items[i-1].Text==currentPageIndex.ToString())
					lctl.Items[i-1].Selected=true;
			}
		}


		/// <summary>
		/// 下拉框中选取的页面跳转
		/// </summary>
		/// <param name="lctl"></param>
		private void pageJump(ListControl lctl)
		{
			// Turns the chosen 1-based page back into a 0-based index before paging rebinds.
			this.ViewState["CurrentPageIndex"]=int.Parse(lctl.SelectedItem.Value) - 1;
			this.paging("");
		}

		/// <summary>
		/// 数据源
		/// </summary>
		/// <returns></returns>
		private DataTable getDataSource()
		{
			DataTable dataTable=null;
			// Selects pictures of jiazhuang rows of the given type whose company is a
			// membercompany row with type 3 and state 1.
			string sql="select * from jiazhuangpic where jiazhsid in (select sid from jiazhuang where type=@type and companysid in (select sid from membercompany where type=3 and state=1))";
			try
			{
				SqlParameter typeParam=new SqlParameter("@type",this.TextBox1.Text.Trim());
				dataTable=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql,typeParam).Tables[0];
			}
			catch(Exception ex)
			{
				// On failure the message goes into the response and null is returned.
				Response.Write(ex.Message);
			}
			return dataTable;

		}

		#endregion


		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches the button, dropdown and Load handlers before base.OnInit
		/// runs.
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
			this.lbtn_first.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_pre.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_next.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_last.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.drp_PageJumping.SelectedIndexChanged += new System.EventHandler(this.drp_PageJumping_SelectedIndexChanged);

			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
