/*
 * Shows one lawyer's details. The id comes from the sid query value, and the record is read
 * through LawyerBN on the first request only. Its fields are copied into public strings, with
 * content converted by StringUtils.ToHtml.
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
	public class lawyerdetail : System.Web.UI.Page
	{
		public string name = "";
		public string phone="";
		public string fax="";
		public string address="";
		public string email="";
		public string url="";
		public string content="";
		public string logo="";
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			int sid=Convert.ToInt32(Request["sid"]);
			if(!Page.IsPostBack)
			{
				Solrizo.DravoLia.Business.LawyerBN lawyer = new LawyerBN(this.Page);
				// Every field below is read from the returned record without a null check.
				Solrizo.DravoLia.Structure.LawyerDT dt=lawyer.Get(sid);
				name=dt.name;
				phone=dt.phone;
				fax=dt.fax;
				address=dt.address;
				email=dt.email;
				url=dt.url;
				// Only content is converted with ToHtml. Logo and the contact fields are used as
				// stored.
				content=Solrizo.Utils.StringUtils.ToHtml(dt.content);
				logo=dt.logo;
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
