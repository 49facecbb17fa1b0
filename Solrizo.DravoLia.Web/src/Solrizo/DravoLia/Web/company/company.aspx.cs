/*
 * Lists companies from the companyfdc table in a paged grid, optionally narrowed to one member
 * type given by the sid query value, and builds two short news link lists for the page. Page_Load
 * copies sid into the typesid box, which both grid handlers read later in the same request. It
 * also restores the packed parameter string and, on first load, binds the grid at any saved page
 * number. dgdList_DataBinding runs the query and writes the current page back into the packed
 * parameters. dgdList_ItemDataBound then turns each title cell into a link whose target depends on
 * the type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.Utils;
using System.Data.SqlClient;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.company
{
	/// <summary>
	/// company 的摘要说明。
	/// </summary>
	public class company : CommonBasePage
	{
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.WebControls.TextBox txFilter;
		protected System.Web.UI.WebControls.TextBox typesid;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		/// <summary>
		/// Public so the page markup can write them out: header holds the member type name, qdnews
		/// and guonei hold prebuilt HTML lists.
		/// </summary>
		public string header="";
		public string qdnews="";
		public string guonei="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
			{
				MembertypeBN membertype;
				MembertypeDT mt;
				membertype=new MembertypeBN(this.Page);
				mt=membertype.Get(Convert.ToInt32(Request["sid"]));
				header= mt.typename;
				// Convert.ToInt32 above throws for a non-numeric sid before this copy happens.
				typesid.Text=Request["sid"].ToString();
			}


			if(!Page.IsPostBack)
			{
				// On first request the values come from UnPack and are saved into txtParamstr, so
				// postbacks restore them from that box instead of the original request.
				ParamValue=UnPack();
				txtParamstr.Text=PackPart(ParamValue);
				
				string pageno;
				pageno=GetValue("pageno");
				if(pageno!=null)
				{
					// pageno is kept 1-based, because DataBinding stores CurrentPageIndex+1; for
					// example "3" selects index 2.
					dgdList.CurrentPageIndex=Convert.ToInt32(pageno)-1;
				}
				dgdList.DataBind();
					
			}
			else
			{
				ParamValue=UnPackPart(txtParamstr.Text);
			}

			///新闻	
			NewsBN nb=new NewsBN(this.Page);
			string filename="";
			int i=0;
			System.Text.StringBuilder html=new System.Text.StringBuilder();
			nb=new NewsBN(this.Page);
			// Type id 1 fills qdnews and type id 2 fills guonei, each with up to eight rows.
			// Titles are cut to 13 characters before HTML encoding, so the cut cannot split an
			// entity.
			nb.Querytypeid(1);
			System.Data.DataTable sdt=nb.GetTopList(8);
			for(i=0;i<sdt.Rows.Count;i++)
			{
				html.Append("·<a href=\"../"+HttpUtility.HtmlAttributeEncode(sdt.Rows[i]["filename"].ToString())+"\" target=_blank>");
				string title=sdt.Rows[i]["title"].ToString();
				if(title.Length>13)title=title.Substring(0,13);
				html.Append(HttpUtility.HtmlEncode(title)+"</a><br>");
			}
			qdnews=html.ToString();
			nb=new NewsBN(this.Page);
			html=new System.Text.StringBuilder();
			nb.Querytypeid(2);
			sdt=nb.GetTopList(8);
			for(i=0;i<sdt.Rows.Count;i++)
			{
				html.Append("·<a href=\"../"+HttpUtility.HtmlAttributeEncode(sdt.Rows[i]["filename"].ToString())+"\" target=_blank>");
				string title=sdt.Rows[i]["title"].ToString();
				if(title.Length>13)title=title.Substring(0,13);
				html.Append(HttpUtility.HtmlEncode(title)+"</a><br>");
			}
			guonei=html.ToString();

			 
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
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.dgdList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			string SQLString="";
			DataTable dt=new DataTable();	
			// An empty typesid means no sid arrived, so every company is listed. Otherwise only
			// companies whose param2 matches an sid in membercompany with that type and state 1
			// are listed.
			if(typesid.Text!="")
				SQLString="select * from companyfdc where param2 in (select sid from membercompany where type="+Convert.ToInt32(typesid.Text)+" and state=1)";
			else
				SQLString="select * from companyfdc";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,SQLString).Tables[0];
			CommonBasePage.SetPage(dgdList,dt);
			// Saving the 1-based page and repacking lets the next postback or request return to
			// the same page.
			AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text=PackPart(ParamValue);

		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			// DataBind reruns the query through dgdList_DataBinding, which also records the new
			// page number.
			dgdList.DataBind();
		}

		private void dgdList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			
			// Header, footer and pager rows have ItemIndex -1, so only data rows are rewritten.
			if(e.Item.ItemIndex>-1)
			{
				string sid=e.Item.Cells[0].Text;
				string title=e.Item.Cells[1].Text;
				// The title is cut to 24 characters before encoding; the sid is URL-encoded
				// because it goes into a query string.
				if(title.Length>24)title=title.Substring(0,24);
				title=HttpUtility.HtmlEncode(title);
				sid=HttpUtility.UrlEncode(sid);
				System.Text.StringBuilder html=new System.Text.StringBuilder();
				// "2" links to twohouseshow, "3" to zhuangshow, and any other value, including
				// empty, to info.aspx in this folder.
				switch(typesid.Text)
				{
					case "2":
					html.Append("·<a href=/twohouseshow/indexz.aspx?sid="+sid+" target=_blank>"+title+"</a>");
					break;
					case "3":
					html.Append("·<a href=/zhuangshow/index.aspx?sid="+sid+" target=_blank>"+title+"</a>");
					break;
					default:
					html.Append("·<a href=info.aspx?sid="+sid+" target=_blank>"+title+"</a>");
					break;
				}

				e.Item.Cells[1].Text=html.ToString();
			}
			
		}	
	}
}
