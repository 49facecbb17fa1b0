/*
 * Deletes the house-for-sale listing named by the sid query value only when its memsid equals the
 * session's Company.ID and its memtype is 中介. Other requests go back to selllist.aspx. A
 * successful delete answers with a script that alerts and returns to the list.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		selldel 的摘要说明。
	/// </summary>
	public class selldel : parentpage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Request["sid"]!=null)
			{
				HousesellBN bn = new HousesellBN(this.Page);
				Solrizo.DravoLia.Structure.HousesellDT hDT = bn.Get(System.Convert.ToInt32(Request["sid"]));
				// A missing Company.ID converts to 0 here instead of throwing, and the memtype
				// test must pass as well.
				if (hDT.memsid != System.Convert.ToInt32(Session["Company.ID"]) || hDT.memtype != "中介")
				{
					Response.Redirect("selllist.aspx");
					return;
				}
				bn.Delete(System.Convert.ToInt32(Request["sid"]));
				Response.Write("<script>alert('删除成功!');window.location='selllist.aspx';</script>");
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
		///设计器支持所需的方法 - 不要使用代码编辑器修改
		///此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
