/*
 * Works like question1 but lists entries whose param1 is "1" and whose replyuser is the signed-in
 * lawyer's ID, the values reply.aspx writes when a lawyer saves a reply. Visitors without a
 * session lawyer ID go to nologin.aspx. The page number is kept in the packed parameter string
 * held in txtParamstr, so paging survives postbacks.
 */
namespace Solrizo.DravoLia.Web.lawp
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	/// <summary>
	///		question2 的摘要说明。
	/// </summary>
	public class question2 : CommonBasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected DataGridTable dgdList;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["Lawyer.ID"]==null)
				Response.Redirect("nologin.aspx");
			else
			{   
				if (!Page.IsPostBack) 
				{ 
					// 取得参数串 
					this.ParamValue = UnPack();
					txtParamstr.Text = this.PackPart(this.ParamValue);
					//设置当前页
					string pageno = this.GetValue("pageno");
					if (pageno != null)
						dgdList.CurrentPageIndex = Convert.ToInt32(pageno) - 1;
					dgdList.DataBind();
				} 
				else
				{
					// Postbacks rebuild ParamValue from the text box, so the page recorded during
					// the last bind is kept.
					this.ParamValue = UnPackPart(txtParamstr.Text);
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
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			LawreferBN bn = new LawreferBN(this);
			bn.Queryparam1("1");
			// This filter limits the list to entries answered by the current lawyer.
			bn.Queryreplyuser(Session["Lawyer.ID"].ToString());
			DataTable dt= bn.GetList();
			SetPage(dgdList,dt);
			AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex + 1));
			txtParamstr.Text = this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			this.dgdList.DataBind();
		}
	}
}
