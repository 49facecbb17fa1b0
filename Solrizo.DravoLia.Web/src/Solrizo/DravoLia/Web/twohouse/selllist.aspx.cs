/*
 * Lists, page by page, the sale records for the logged-in member, using the session's Geren.ID and
 * the fixed member type passed to Querymemtype. Page_Load copies the session ID into Hidden1, and
 * dgdList_DataBinding reads it back from there. The current page number is carried between
 * requests through ParamValue and txtParamstr.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Utils;
using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// selllist 的摘要说明。
	/// </summary>
	public class selllist : Solrizo.Common.CommonBasePage
	{
		#region 引入
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected Solrizo.Common.DataGridTable dgdList;
		#endregion
		#region myregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region login
			// Response.Redirect with one argument ends the response, so the ID copy below runs
			// only when the session value exists.
			if(Session["Geren.ID"]==null)
				Response.Redirect("nologin.aspx");
			Hidden1.Value=Session["Geren.ID"].ToString();
			#endregion
			#region 翻页初始化
			if (!this.Page.IsPostBack)
			{
				ParamValue= UnPack();
				//UnPack():解压字符串到***.ParamValue的属性中
				
				this.txtParamstr.Text = PackPart(ParamValue);
				/*PackPart(ParamValue):返回ParamValue的第(PartNum-1) * PartLength开始的一段字符串，
				 *当partno*partlength超出字符串长度时返回字符串的结尾部分			
				 **/

				string pageno = GetValue("pageno");
				// The stored number is 1-based: a pageno of "3" selects CurrentPageIndex 2. A
				// non-numeric value makes Convert.ToInt32 throw.
				if (pageno != null)
					this.dgdList.CurrentPageIndex = Convert.ToInt32(pageno)-1;
				
				this.dgdList.DataBind();
			}
			else
				ParamValue = UnPackPart(this.txtParamstr.Text);
			#endregion
		}
		#endregion
		#region Web SAROOL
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		#region 数据绑定
		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			HousesellBN hs=new HousesellBN(this.Page);
			// Convert.ToInt32 throws if Hidden1 holds anything other than an integer string.
			hs.Querymemsid(Convert.ToInt32(this.Hidden1.Value));
			hs.Querymemtype("个人");
			DataTable dt=hs.GetList();
			SetPage(this.dgdList, dt);
			// Store the page as 1-based and repack ParamValue so the next postback, which reads
			// txtParamstr, sees the new page.
			AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
			this.txtParamstr.Text = PackPart(this.ParamValue);
		}
        #endregion
		#region 分页
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The index must be set before DataBind, because binding raises dgdList_DataBinding,
			// which reloads the rows and saves this page.
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			this.dgdList.DataBind();
		}
		#endregion
	}
}
