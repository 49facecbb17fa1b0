/*
 * Lists every HousehireBN record in a paged DataGridTable. The first request unpacks the page
 * parameters, restores the page number saved under pageno, and binds. Each bind reloads the full
 * list, records the page shown and repacks the parameters into txtParamstr, which later postbacks
 * unpack again.
 */
namespace Solrizo.DravoLia.Web.lendshow 
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	public class houselisth : Solrizo.Common.CommonBasePage
	{
		protected Solrizo.UI.WebControls.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected System.Web.UI.WebControls.TextBox txtParamstr;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)//缓冲参数
			{
				// On first load the parameters come from UnPack and are echoed into txtParamstr,
				// so postbacks can rebuild them from there.
				this.ParamValue=UnPack();
				this.txtParamstr.Text=PackPart(this.ParamValue);
				string pageno=GetValue("pageno");
				if(pageno!=null)
					this.dgdList.CurrentPageIndex = (Convert.ToInt32(pageno))-1;
				this.dgdList.DataBind();

			}
			else
			{
				// Postbacks rebuild ParamValue from the packed text box value instead of calling
				// UnPack.
				this.ParamValue=UnPackPart(this.txtParamstr.Text);
			}
		}

		#region getData
		private DataTable getData()
		{
			
			DataTable ds=new DataTable();
			HousehireBN bn=new HousehireBN(Page);
			ds=bn.GetList();
			return ds;
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			DataTable ds=getData();
			CommonBasePage.SetPage(dgdList,ds);
			// AddValue must run before PackPart so that the packed string carries the page now
			// shown.
			this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex + 1));
			this.txtParamstr.Text=this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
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
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
