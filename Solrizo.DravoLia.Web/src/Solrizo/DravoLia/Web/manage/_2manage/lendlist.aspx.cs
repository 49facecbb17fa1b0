/*
 * Shows a paged grid of rental listings and deletes the rows the user has checked. On first load
 * the page unpacks its parameters, copies them into txtParamstr, and restores the grid page from
 * "pageno". On postbacks it reads the parameters back from that text box instead. Every DataBind
 * runs dgdList_DataBinding, which reloads the list, records the current page number and repacks
 * the parameter string. Paging and the batch delete both go through these parameters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Common;
using System.Data.SqlClient;
using Solrizo.Utils; 
using Solrizo.DravoLia.Business; 
namespace Solrizo.DravoLia.Web.manage._2manage
{
	/// <summary>
	///  租房列表
	/// </summary>
	public class lendlist : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

	#region //加载页面
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The onclick script runs deleteit before posting back, and a false return cancels the
			// postback.
			if(!this.Page.IsPostBack)
			{
				//设置按钮属性
				this.Button1.Attributes["onclick"]="return deleteit(this.form)";
				//初始化参数
				//得到参数
				this.ParamValue = this.UnPack();
				//返回参数字符串
				this.txtParamstr.Text = this.PackPart(this.ParamValue);
				//得到页号
				string pageno =this.GetValue("pageno");
				//根据页号设置页面控件属性
				if(pageno!=null)
				{
					// The stored page number is 1-based and the grid index is 0-based, so "3"
					// becomes index 2.
					this.dgdList.CurrentPageIndex = Convert.ToInt32(pageno)-1;
				}
				//绑定
				this.dgdList.DataBind();

			}
			else
			{
				//得到参数
				this.ParamValue = this.UnPackPart(this.txtParamstr.Text);
			}

		}
	#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			this.Code="001003";
			// The Load and grid handlers are attached here, before base.OnInit, so they are in
			// place when those events fire.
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
			this.dgdList.PageIndexChanged += new  System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	#region 绑定数据网格
		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			//绑定数据源
			HouselendBN newbn = new HouselendBN(this.Page);
			//得到列表
			DataTable newsDT = newbn.GetList();
			//设置页
			Solrizo.Common.CommonBasePage.SetPage(this.dgdList,newsDT);

			//返回页号
			this.AddValue("pageno",Convert.ToString(this.dgdList.CurrentPageIndex+1));
			// The text box is repacked after AddValue so that the next postback carries the
			// updated page number.
			this.txtParamstr.Text = this.PackPart(this.ParamValue);
		}
	#endregion

		#region 页切换
		/// <summary>
		/// The index is set before DataBind because dgdList_DataBinding reads it to store the page
		/// number.
		/// </summary>
		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			//获取页号
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			//绑定数据源
			this.dgdList.DataBind();
		}
		#endregion
		
		#region 批量删除信息
		private void Button1_Click(object sender, System.EventArgs e)
		{
			//取得要删除的编号
			string[] checkitem = DataGridUtils.getID(this.dgdList);

			// When getID returns null, nothing is deleted and no message is shown.
			if(checkitem!=null)
			{
				int ReCount = 0;
				Solrizo.DravoLia.Business.HouselendBN newbn = new HouselendBN(this.Page);
				// Only deletes that return true are counted, so with 3 checked rows and 2
				// successes the alert reports 2.
				for(int i=0;i<checkitem.Length;i++)
				{
					//删除参数
					bool Mark = false;
					//删除
					Mark = newbn.Delete(Convert.ToInt32(checkitem[i]));
					//统计
					if(Mark) ReCount ++;
				}
				//释放对象
				newbn.Dispose();
				// After the alert, the script reloads lendlist.aspx so the deleted rows are gone
				// from the grid.
				this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了"+ReCount.ToString().Trim()+"条信息');window.location='lendlist.aspx';</script>");			}
		}
		#endregion
	}
}
