/*
 * Manages HousehezuBN records in a paged grid with bulk deletion. On the first request Page_Load
 * unpacks the parameters, restores the page saved under pageno and binds. Each bind reloads the
 * list, stores the current page and repacks txtParamstr for later postbacks. Button1 deletes the
 * records whose IDs DataGridUtils.getID returns and reports how many deletions returned true.
 */
namespace Solrizo.DravoLia.Web.manage._2manage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.BaseClass;

	public class hezulist : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// deleteit runs in the browser first. Returning false stops the postback, so no
				// deletion happens.
				Button1.Attributes["onclick"]="return deleteit(this.form)";
				this.ParamValue=UnPack();
				this.txtParamstr.Text=PackPart(this.ParamValue);
				string pageno=GetValue("pageno");
				if(pageno!=null)
					this.dgdList.CurrentPageIndex = (Convert.ToInt32(pageno))-1;
				this.dgdList.DataBind();
			}
			else
			{
				this.ParamValue=UnPackPart(this.txtParamstr.Text);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			this.Code="001003";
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			HousehezuBN bn=new HousehezuBN(Page);
			DataTable ds=bn.GetList();
			CommonBasePage.SetPage(dgdList,ds);
			this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex + 1));
			// Packing happens after AddValue so the stored string includes the page being shown.
			this.txtParamstr.Text=this.PackPart(this.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			dgdList.DataBind();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string[] myvalue=Solrizo.Utils.DataGridUtils.getID(dgdList);
			// When getID returns null, nothing is deleted and no alert is registered.
			if(myvalue!=null)
			{
				int num=0;
				HousehezuBN delbn=new HousehezuBN(Page);
				for(int i=0;i<myvalue.Length;i++)
				{
					bool sav=false; 
					sav=delbn.Delete(Convert.ToInt32(myvalue[i]));
					// The counter rises only for deletions that return true. Five IDs with two
					// failures report 3.
					if(sav)
						num++;
				}
				// Dispose is called once, after every ID has been tried.
				delbn.Dispose();
				this.RegisterStartupScript("","<script language=javascript>alert('共删除了"+num.ToString().Trim()+"条信息');window.location='hezulist.aspx';</script>");

			}
		}
	}
}
