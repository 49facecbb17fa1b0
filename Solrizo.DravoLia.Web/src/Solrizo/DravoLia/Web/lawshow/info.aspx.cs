/*
 * On the first request, loads company record 1 through LawcompanyBN and copies its fields into
 * public strings for the page to render. Only the content text goes through StringUtils.ToHtml.
 * The other fields are copied as stored.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;


namespace Solrizo.DravoLia.Web.lawshow
{
	public class info : System.Web.UI.Page
	{
		/// <summary>
		/// These fields start empty. Page_Load fills them only when the request is not a postback,
		/// so a postback renders them empty.
		/// </summary>
		public string name = "";
		public string phone="";
		public string fax="";
		public string address="";
		public string email="";
		public string url="";
		public string content="";
		public string service="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				Solrizo.DravoLia.Business.LawcompanyBN lawcompany = new LawcompanyBN(this.Page );
				// The record id is fixed at 1, so every visitor sees the same company.
				Solrizo.DravoLia.Structure.LawcompanyDT lawcompanyDT=lawcompany.Get(1);
				name=lawcompanyDT.name;
				// Only content is converted with ToHtml. Name, phone, fax, address, url and email
				// are used as stored.
				content=Solrizo.Utils.StringUtils.ToHtml(lawcompanyDT.content);
				phone=lawcompanyDT.phone;
				fax=lawcompanyDT.fax;
				address=lawcompanyDT.address;
				url=lawcompanyDT.url;
				email=lawcompanyDT.email;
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
