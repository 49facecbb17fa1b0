/*
 * Shows the logged-in company's sale records with member type 中介 in a paged grid. Page_Load puts
 * the session's company ID into Hidden1 and binds dgdList on the first request.
 * dgdList_DataBinding queries HousesellBN with that ID and writes the page number into ParamValue,
 * and txtParamstr carries the packed ParamValue across postbacks. A page change stores the new
 * index and binds again, which reruns the query.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.DB;
	using System.Data.SqlClient;
	using Solrizo.DravoLia.Structure;

	/// <summary>
	///		selllist 的摘要说明。
	/// </summary>
	public class selllist : CommonBasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["Company.ID"] == null)
				Response.Redirect("nologin.aspx");
			// dgdList_DataBinding reads the ID from Hidden1, so it must be set before the DataBind
			// below. Response.Redirect with a single argument stops the request, so a missing
			// session never reaches this line.
			Hidden1.Value = Session["Company.ID"].ToString();
			if (!this.Page.IsPostBack)
			{
				ParamValue = UnPack();
				txtParamstr.Text = PackPart(ParamValue);
				string pageno = GetValue("pageno");
				if (pageno != null)
					dgdList.CurrentPageIndex = System.Convert.ToInt32(pageno)-1;
				dgdList.DataBind();
			}
			else
			{
				ParamValue = UnPackPart(txtParamstr.Text);
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			HousesellBN bn = new HousesellBN(this.Page);
			bn.Querymemsid(System.Convert.ToInt32(Hidden1.Value));
			bn.Querymemtype("中介");
			DataTable dt = bn.GetList();

			SetPage(dgdList,dt);
			// the following need to execute always, because if no page on that page, the seach won't work.
			AddValue("pageno",System.Convert.ToString(dgdList.CurrentPageIndex+1 ));

			// Packing again after AddValue puts the updated pageno into txtParamstr for the next
			// postback.
			txtParamstr.Text = PackPart(ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}
		
	}
}
