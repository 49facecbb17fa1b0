/*
 * Deletes the listing named by the request value sid, but only when the stored record belongs to
 * the individual member in Session["Geren.ID"]. Any other record sends the browser to
 * lendlist.aspx without deleting anything.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// lenddel 的摘要说明。
	/// </summary>
	public class lenddel : parentpage
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request["sid"]!=null)
			{
				HouselendBN bn=new HouselendBN(this.Page);
				// Convert.ToInt32 throws if sid is not a number.
				int sid=Convert.ToInt32(Request["sid"]);
				if (!isOwnHouse(bn.Get(sid)))
				{
					Response.Redirect("lendlist.aspx");
					return;
				}
				bn.Delete(sid);
				Response.Write("<script>alert('删除成功!');window.location='lendlist.aspx';</script>");
			}
		}

		/// <summary>
		/// True only when the record exists, its memtype matches "个人" with surrounding spaces
		/// ignored, and its memsid equals the session id. A missing session value converts to 0.
		/// </summary>
		private bool isOwnHouse(HouselendDT dt)
		{
			return dt!=null && dt.memtype!=null && dt.memtype.Trim()=="个人"
				&& dt.memsid==Convert.ToInt32(Session["Geren.ID"]);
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
