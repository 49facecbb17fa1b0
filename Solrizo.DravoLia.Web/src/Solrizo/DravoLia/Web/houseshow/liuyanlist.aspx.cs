/*
 * Lists the messages for a property id passed in "sid", paged by DataGridTable1. On first load the
 * id goes into Hidden1, and the packed paging parameters are unpacked into ParamValue and mirrored
 * in txtParamstr. A "pageno" value picks the starting page. On postback, ParamValue is restored
 * from txtParamstr instead. Every grid DataBind raises DataGridTable1_DataBinding, which queries
 * by the id in Hidden1, hands the table to SetPage, and writes the current page number back into
 * the packed parameters.
 */
#region 相关命名空间
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
using Solrizo.Common;
using Solrizo.UI.WebControls;
#endregion

namespace Solrizo.DravoLia.Web.houseshow
{	
	/// <summary>
	/// liuyanlist 的摘要说明。
	/// </summary>
	public class liuyanlist : Solrizo.Common.CommonBasePage
	{
		public string webtitle="";		
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.UI.WebControls.DataGridTable DataGridTable1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
			{
				if(!this.Page.IsPostBack)
				{
					this.Hidden1.Value=Request["sid"].ToString();
					this.ParamValue = this.UnPack();
					this.txtParamstr.Text = this.PackPart(this.ParamValue);


					string pageNo=this.GetValue("pageno");
					// pageno is 1-based and CurrentPageIndex is 0-based, so "3" selects index 2.
					if(pageNo != null)
						this.DataGridTable1.CurrentPageIndex = Convert.ToInt32(pageNo) - 1;

					this.DataGridTable1.DataBind();
				}
				else
					this.ParamValue = this.UnPackPart(this.txtParamstr.Text);
			}
		}
		/// <summary>
		/// this.DataBind binds the whole page, so the grid's DataBinding handler also runs and
		/// queries by Hidden1.
		/// </summary>
		public void getLiuyan()
		{
			LouliuyanBN lyBN=new LouliuyanBN(this.Page);
			lyBN.Querylousid(Convert.ToInt32(this.Hidden1.Value));
			DataTable dt=lyBN.GetList();
			DataGridTable1.DataSource=dt;
			this.DataBind();

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// 社CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			this.DataGridTable1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridTable1_PageIndexChanged);
			this.DataGridTable1.DataBinding += new System.EventHandler(this.DataGridTable1_DataBinding);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGridTable1_DataBinding(object sender, System.EventArgs e)
		{
			LouliuyanBN adsBN = new LouliuyanBN(this.Page);
			adsBN.Querylousid(Convert.ToInt32(this.Hidden1.Value));
			
			DataTable dts = adsBN.GetList();

			CommonBasePage.SetPage(this.DataGridTable1, dts);//设置属性并绑定 	
			// Stores the 1-based page so the packed string brings a later request back to the same
			// page.
			this.AddValue("pageno", Convert.ToString(this.DataGridTable1.CurrentPageIndex + 1));
			this.txtParamstr.Text = this.PackPart(this.ParamValue);
		}

		private void DataGridTable1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The index must be set before DataBind so that the DataBinding handler records the
			// new page number.
			this.DataGridTable1.CurrentPageIndex = e.NewPageIndex;
			this.DataGridTable1.DataBind();
		}
	}
}
