/*
 * A header user control that loads the member's record when the session holds a Company.ID. It
 * fills three public strings from that record: the username, the WebTitle configuration value, and
 * a membership label chosen from the member's type code. Type codes outside 1 to 8 leave the label
 * empty, and with no session ID all three strings stay empty.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		top1 的摘要说明。
	/// </summary>
	public class top1 : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		public string memname = "";
		public string webtitle = "";
		public string type = "";
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["Company.ID"] != null)
			{
				// The ID is copied into the hidden field and parsed back from it, so it must be an
				// integer string or Convert.ToInt32 throws.
				Hidden1.Value = Session["Company.ID"].ToString();
			
				MembercompanyBN bn = new MembercompanyBN(this.Page);
				MembercompanyDT mdt = bn.Get(Convert.ToInt32(Hidden1.Value)); 
				memname = mdt.username;
				webtitle = BaseConfManager.GetKeyValue("WebTitle");
				switch(mdt.type)
				{
					case 1:type="房产开发商会员";
						break;
					case 2:type="房产中介会员";
						break;
					case 3:type="装饰公司会员";
						break;
					case 4:type="材料公司会员";
						break;
					case 5:type="物业公司会员";
						break;
					case 6:type="搬家公司会员";
						break;
					case 7:type="房产代理公司会员";
						break;
					case 8:type="服务机构会员";
						break;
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
