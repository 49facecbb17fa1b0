/*
 * Shows zone records in a paged grid and deletes the checked rows. The page number is kept in a
 * packed parameter string held in ParamValue. On the first request it comes from UnPack, and its
 * pageno value sets the grid page. On postbacks it is restored from the txtParamstr text box. Each
 * grid bind reloads the full list from ZoneBN, records the 1-based page number and repacks the
 * string.
 */
namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Data;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.Common;using System.Data.SqlClient;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;// DataGridUtils

/// <summary>
/// 区域信息管理.
/// </summary>
public class zonelist : Solrizo.DravoLia.BaseClass.BasePage
{
	protected System.Web.UI.WebControls.Button Button1;
	/// <summary>
	/// Holds the packed parameter string across postbacks.
	/// </summary>
	protected System.Web.UI.WebControls.TextBox txtParamstr;
	protected Solrizo.Common.DataGridTable dgdList;


#region Web Form Designer generated code

	override protected void OnInit(System.EventArgs e)
	{
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		InitializeComponent();
		base.OnInit(e);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
		this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
		this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
		this.Button1.Click += new System.EventHandler(this.Button1_Click);

	}

	#endregion

	/// <summary>
	/// Returning the result of deleteit from onclick lets that script cancel the submit by
	/// returning false.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{
		//add message confirm in javascript for this page.
		Button1.Attributes["onclick"]="return deleteit(this.form)";

		if(!Page.IsPostBack)
		{
			//取出翻页信息
			ParamValue=UnPack();
			txtParamstr.Text=PackPart(ParamValue);
			string pageno=GetValue("pageno");
			if(pageno!=null)
			{
				// pageno is 1-based, so "3" gives CurrentPageIndex 2.
				dgdList.CurrentPageIndex=Convert.ToInt32(pageno)-1;
			}
			dgdList.DataBind();
		}
		else
		{
			// Restores ParamValue before event handlers run, so a later AddValue updates the saved
			// values and does not start from empty.
			ParamValue=UnPackPart(txtParamstr.Text);
		}
	}

	private void dgdList_DataBinding(object sender, System.EventArgs e)
	{
		//提取数据库中要显示的数据部分。
		ZoneBN ddBn = new ZoneBN(Page);
		System.Data.DataTable tb = ddBn.GetList();
		SetPage(dgdList, tb);

		//保存翻页信息
		AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
		txtParamstr.Text=PackPart(ParamValue);
	}

	/// <summary>
	/// Rebinding raises dgdList_DataBinding, which refetches the data and saves the new page
	/// number.
	/// </summary>
	private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
	{
		// 设置DataGrid的CurrentPageIndex属性为用户点击的页码
		dgdList.CurrentPageIndex = e.NewPageIndex;
		// 刷新DataGrid控件
		dgdList.DataBind ();
	}

	private void Button1_Click(object sender, System.EventArgs e)
	{// 删除操作
		string[] id = DataGridUtils.getID(dgdList);
		if (id != null)
		{
			int  count=0;
			ZoneBN bn=new ZoneBN(Page);
			for(int i=0;i<id.Length;i++)
			{
				bool result=false;
				ZoneDT dt=bn.Get(Convert.ToInt32(id[i]));
				
				// Only deletes that return true are counted.
				result=bn.Delete(Convert.ToInt32(id[i]));
				
				if(result)
					count++;
			}
			bn.Dispose();
			// For example, three selected ids with two successful deletes show an alert of 2, then
			// the list page reloads.
			Page.RegisterStartupScript("","<script language=javascript>alert('共删除了"+count.ToString().Trim()+"条信息');window.location='zonelist.aspx';</script>");
		}
	}
}
}
