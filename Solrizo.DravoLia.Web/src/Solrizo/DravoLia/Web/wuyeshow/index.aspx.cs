/*
 * Shows one company's public profile, looked up by the request's "sid" value. Page_Load passes
 * that value to CompanyfdcBN.Queryparam2, reads the first row of GetList, and fills the public
 * string fields for the page markup. Most fields are HTML-encoded. Content goes through
 * StringUtils.ToHtml instead, and url and email are wrapped in anchor markup.
 */
namespace Solrizo.DravoLia.Web.wuyeshow
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.Utils;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		Summary description for index.
	/// </summary>
	public class index : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		/// <summary>
		/// Every field starts empty, so a missing sid or an empty lookup renders blanks.
		/// </summary>
		public string name="";
		public string zizhi="";
		public string address="";
		public string tel="";
		public string fax="";
		public string url="";
		public string email="";
		public string content="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request["sid"]!=null)
			{
				Hidden1.Value = Request["sid"].ToString();
				CompanyfdcBN bn = new CompanyfdcBN(this);
				bn.Queryparam2(Hidden1.Value);
				DataTable dt = bn.GetList();
				// Only the first matching row is used.
				if (dt.Rows.Count>0)
				{
					name = HttpUtility.HtmlEncode(dt.Rows[0]["name"].ToString());
					zizhi = HttpUtility.HtmlEncode(dt.Rows[0]["zizhi"].ToString());
					address = HttpUtility.HtmlEncode(dt.Rows[0]["address"].ToString());
					// These are encoded once and then reused as both the link target and the link
					// text.
					string murl = HttpUtility.HtmlEncode(dt.Rows[0]["url"].ToString());
					string memail = HttpUtility.HtmlEncode(dt.Rows[0]["email"].ToString());
					tel = HttpUtility.HtmlEncode(dt.Rows[0]["tel"].ToString());
					content = dt.Rows[0]["content"].ToString();
					fax = HttpUtility.HtmlEncode(dt.Rows[0]["fax"].ToString());
					content = StringUtils.ToHtml(content);
					url = "<a href=\"http://"+murl+"\" target=\"_blank\">"+murl+"</a>";
					email = "<a href=\"mailto:"+memail+"\">"+memail+"</a>";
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
