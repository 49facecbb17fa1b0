/*
 * Shows records in a paged grid and lets the user flip the iscommend or islogoad flag on the
 * selected rows. Paging state lives in ParamValue and travels across postbacks in the txtParamstr
 * text box. On the first load it is unpacked from the request and restores the page number. On a
 * postback it is rebuilt from the text box. Each bind reloads the list, pages it, and stores the
 * current page back into that text box. Row binding shows columns 6 and 7 as 是 or 否.
 */
namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Data;using System.Drawing;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.Common;using System.Data.SqlClient;using Solrizo.DravoLia.BaseClass; using Solrizo.DravoLia.Business; using Solrizo.DravoLia.Structure; using Solrizo.Utils;

/// <summary>
/// 楼盘信息.
/// </summary>
public class loulist : BasePage
{
	protected System.Web.UI.WebControls.TextBox txtParamstr;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.Button Button2;
	protected Solrizo.Common.DataGridTable dgdList;


#region Web 窗体设计器生成的代码

	override protected void OnInit(EventArgs e)
	{
		//CODEGEN：该调用是 ASP.NET Web 窗体设计器所必需的。
		InitializeComponent();
		base.OnInit(e);
	}
	/// <summary>
	/// 设计器支持所需的方法 - 不要使用代码编辑器修改
	/// 此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{    
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
		this.Button2.Click += new System.EventHandler(this.Button2_Click);
		this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
		this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
		this.dgdList.ItemDataBound+=new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgdList_ItemDataBound);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion



	private void Page_Load(object sender, System.EventArgs e)
	{// 在此处放置用户代码以初始化页面
		if(!Page.IsPostBack)
		{
			//取出翻页信息
			ParamValue=UnPack();
			txtParamstr.Text=PackPart(ParamValue);
			string pageno=GetValue("pageno");
			if(pageno!=null)
			{
				// pageno is 1-based and the grid index is 0-based, so "3" selects index 2.
				dgdList.CurrentPageIndex=Convert.ToInt32(pageno)-1;
			}
			// This DataBind raises dgdList_DataBinding, which loads the data and saves the page
			// number.
			dgdList.DataBind();
		}
		else
		{
			ParamValue=UnPackPart(txtParamstr.Text);
		}
	}

	private void dgdList_DataBinding(object sender, System.EventArgs e)
	{
		//提取数据库中要显示的数据部分。
		LoupanBN laundryputawayBN = new LoupanBN(Page);
		System.Data.DataTable	 tb = laundryputawayBN.GetList();
		SetPage(dgdList, tb);

		//保存翻页信息
		AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));
		// The saved page number is the index plus one; for example, index 2 is stored as "3". It
		// is then repacked so the next postback keeps it.
		txtParamstr.Text=PackPart(ParamValue);
	}

	private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
	{
		// 设置DataGrid的CurrentPageIndex属性为用户点击的页码
dgdList.CurrentPageIndex = e.NewPageIndex;

// 刷新DataGrid控件
dgdList.DataBind ();
	}

	
	private void dgdList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
	{
		// Header and footer items have ItemIndex -1, so only data rows are changed.
		if(e.Item.ItemIndex>-1)
		{
			// Only the exact text "1" shows 是; any other value, including empty, shows 否.
			if(e.Item.Cells[6].Text.Equals("1"))
				e.Item.Cells[6].Text="是";
			else
				e.Item.Cells[6].Text="否";
			if(e.Item.Cells[7].Text.Equals("1"))
				e.Item.Cells[7].Text="是";
			else
				e.Item.Cells[7].Text="否";
		}
	}
	private void Button1_Click(object sender, System.EventArgs e)
	{
		// A null result means no row was selected, which leads to the alert in the else branch.
		string[] id = DataGridUtils.getID(dgdList);
		if (id != null)
		{
			for(int i=0;i<id.Length;i++)
			{
				LoupanBN pubBN=new LoupanBN(Page);
				LoupanDT pubDT=pubBN.Get(Convert.ToInt32(id[i]));
				string iscommend=pubDT.iscommend.ToString();
				string strCmd="";
				// The flag is toggled: a stored 1 becomes 0, and any other value becomes 1. The id
				// passes through Convert.ToInt32, so only a number reaches the SQL text.
				if(iscommend.Equals("1"))
					strCmd="update Loupan set iscommend=0 where sid="+Convert.ToInt32(id[i]).ToString();
				else
					strCmd="update Loupan set iscommend=1 where sid="+Convert.ToInt32(id[i]).ToString();
				int delRows=SqlHelper.ExecuteNonQuery(BaseConfManager.GetConnectionStr(),CommandType.Text, strCmd);
			}
			// The alert runs once, after every selected row is updated, and then reloads the list.
			Page.RegisterStartupScript("","<script language=javascript>alert('设置成功!');window.location='loulist.aspx';</script>");
		}
		else Response.Write("<script>alert('请选择要设置的楼盘!');</script>");
	}
	/// <summary>
	/// Works the same way as Button1_Click, but toggles islogoad instead of iscommend.
	/// </summary>
	private void Button2_Click(object sender, System.EventArgs e)
	{
		string[] id = DataGridUtils.getID(dgdList);
		if (id != null)
		{
			for(int i=0;i<id.Length;i++)
			{
				LoupanBN pubBN=new LoupanBN(Page);
				LoupanDT pubDT=pubBN.Get(Convert.ToInt32(id[i]));
				string islogoad=pubDT.islogoad.ToString();
				string strCmd="";
				if(islogoad.Equals("1"))
					strCmd="update Loupan set islogoad=0 where sid="+Convert.ToInt32(id[i]).ToString();
				else
					strCmd="update Loupan set islogoad=1 where sid="+Convert.ToInt32(id[i]).ToString();
				int delRows=SqlHelper.ExecuteNonQuery(BaseConfManager.GetConnectionStr(),CommandType.Text, strCmd);
			}
			Page.RegisterStartupScript("","<script language=javascript>alert('设置成功!');window.location='loulist.aspx';</script>");
		}
		else Response.Write("<script>alert('请选择要设置的楼盘!');</script>");
	}
}
}
