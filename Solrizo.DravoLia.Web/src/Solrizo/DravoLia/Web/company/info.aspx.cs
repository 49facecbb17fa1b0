/*
 * Shows one company's details for the sid query value. On first load it reads the companyfdc row
 * whose param2 equals sid and HTML-encodes each field into a public string for the markup. It then
 * finds the member type of the matching membercompany row and builds a link back to company.aspx
 * for that type. With no sid, or on postback, every string stays empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.Web.company
{
	/// <summary>
	/// info 的摘要说明。
	/// </summary>
	public class info : System.Web.UI.Page
	{
		public string name="";
		public string zizhi="";
		public string address="";
		public string url="";
		public string email="";
		public string logo="";
		public string tel="";
		public string content="";
		public string fax="";

		public string membertype="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				string sid="";
				if(Request["sid"]!=null)
				{
					sid=Request["sid"].ToString();
					string SQLString;
					CompanyfdcBN cb=new CompanyfdcBN(this.Page);
					DataTable ds;
					cb.Queryparam2(sid);
					ds=cb.GetList();
					// When no company row matches, the fields stay empty but the member type
					// lookup still runs.
					if(ds.Rows.Count>0)
					{
						name=HttpUtility.HtmlEncode(ds.Rows[0]["name"].ToString());
						address=HttpUtility.HtmlEncode(ds.Rows[0]["address"].ToString());
						zizhi=HttpUtility.HtmlEncode(ds.Rows[0]["zizhi"].ToString());
						url=HttpUtility.HtmlEncode(ds.Rows[0]["url"].ToString());
						email=HttpUtility.HtmlEncode(ds.Rows[0]["email"].ToString());
						tel=HttpUtility.HtmlEncode(ds.Rows[0]["tel"].ToString());
						content=StringUtils.ToHtml(ds.Rows[0]["content"].ToString());
						fax=HttpUtility.HtmlEncode(ds.Rows[0]["fax"].ToString());
					}

					// A non-numeric sid makes Convert.ToInt32 throw here, after any company fields
					// were already filled.
					SQLString="select * from membertype where typeid=(select type from membercompany where sid="+Convert.ToInt32(sid)+")";
					ds=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,SQLString).Tables[0];
					if(ds.Rows.Count>0)
					{
						// typeid is URL-encoded for the link and typename HTML-encoded for its
						// text, since both come from the database.
						membertype="<a href=company.aspx?sid="+HttpUtility.UrlEncode(ds.Rows[0]["typeid"].ToString())+">";
						membertype+=HttpUtility.HtmlEncode(ds.Rows[0]["typename"].ToString())+"</a>";
					}
				}	
				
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
		}
		#endregion
	}
}
