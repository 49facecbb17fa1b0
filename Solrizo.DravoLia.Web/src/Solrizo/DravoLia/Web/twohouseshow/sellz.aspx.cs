/*
 * Shows a paged grid of HousesellBN rows for the member whose id is the sid query string, limited
 * to memtype '中介', with dropdown and keyword filters. A query click turns the filters into a
 * condition string, stores it in Session["housesell"] and redirects back. On that request the
 * grid's DataBinding handler reuses the stored condition only if it ends with this sid's member
 * clause; otherwise it queries by member id and type. The page number travels between requests
 * through AddValue/GetValue and the packed text in txtParamstr.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.twohouseshow
{
	/// <summary>
	/// sellz 的摘要说明。
	/// </summary>
	public class sellz : CommonBasePage
	{
		/// <summary>
		/// Set to the name column of the first row found for the sid; it stays empty when no row
		/// matches or no sid is given.
		/// </summary>
		public string name="";
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlprice;
		protected System.Web.UI.WebControls.DropDownList dlarea;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.HtmlControls.HtmlInputText keyword;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected Solrizo.Common.DataGridTable DataGridTable1;
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnQuery;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            if (Request["sid"]!=null)
			{
				// Without a sid parameter Page_Load does nothing and the grid is never bound; the
				// sid is kept in Hidden1 so later handlers and postbacks can read it.
				Hidden1.Value=Request["sid"].ToString();
				CompanyfdcBN bn=new CompanyfdcBN(this.Page);
				bn.Queryparam2(Hidden1.Value);
				DataTable dt=bn.GetList();
				if(dt.Rows.Count>0)
					name=dt.Rows[0]["name"].ToString();
				//取得session值
				if (Session["housesell"]!=null )
					Hidden2.Value=Session["housesell"].ToString();
				// On first load the parameters are unpacked and copied into txtParamstr; on
				// postback they are restored from that text box instead, so the saved page number
				// survives the round trip.
				if (!this.Page.IsPostBack)
				{
					ParamValue=UnPack();
					txtParamstr.Text=PackPart(ParamValue);
					string pagenostr=GetValue("pageno");
					// GetValue gives null when no pageno was saved, which leaves the grid's index
					// alone; pageno is 1-based, e.g. "3" becomes CurrentPageIndex 2.
					if(pagenostr!=null )
						DataGridTable1.CurrentPageIndex=Convert.ToInt32(pagenostr)-1;
					DataGridTable1.DataBind();
					getInfo();
				}
				else
					ParamValue=UnPackPart(txtParamstr.Text);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGridTable1.DataBinding += new System.EventHandler(this.DataGridTable1_DataBinding);
			this.DataGridTable1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridTable1_PageIndexChanged);
			bnQuery.ServerClick += new System.EventHandler(bnQuery_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		//获取下拉框
		public void getInfo()
		{		
			//获取房地产类型下拉框
			int i=0;
			// Each dropdown starts with a "不限" item whose value is empty, which
			// bnQuery_ServerClick treats as no filter because it sits at index 0. This runs only
			// on first load, and the items then persist across postbacks.
			ListItem li = new ListItem();
			HousedictionaryBN dicBN=new HousedictionaryBN(this.Page);
			dicBN.Querytypesid(1);
			DataTable dt=dicBN.GetList();		
			li = new ListItem("不限","");
			dltype.Items.Add(li);
			for (i=0;i<dt.Rows.Count;i++)
			{
				li = new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
				dltype.Items.Add(li);
			}
			//获取装修类型下拉框
			dicBN=new HousedictionaryBN(this.Page);
			dicBN.Querytypesid(3);
			dt=dicBN.GetList();		
			li = new ListItem("不限","");
			dlfitment.Items.Add(li);
			for (i=0;i<dt.Rows.Count;i++)
			{
				li = new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
				dlfitment.Items.Add(li);
			}
			//获取产权类型下拉框
			dicBN=new HousedictionaryBN(this.Page);
			dicBN.Querytypesid(4);
			dt=dicBN.GetList();		
			li = new ListItem("不限","");
			dlchan.Items.Add(li);
			for (i=0;i<dt.Rows.Count;i++)
			{
				li = new ListItem(dt.Rows[i]["typename"].ToString(),dt.Rows[i]["typename"].ToString());
				dlchan.Items.Add(li);
			}
			//获取位置下拉框
			ZoneBN zBN=new ZoneBN(this.Page);
			DataTable dt2=zBN.GetList();//获取分区信息
			li = new ListItem("不限","");
			dlzone.Items.Add(li);
			for (i=0;i<dt2.Rows.Count;i++)
			{
				li = new ListItem(dt2.Rows[i]["zonename"].ToString(),dt2.Rows[i]["zonename"].ToString());
				dlzone.Items.Add(li);
			}
			// Page-wide DataBind also rebinds DataGridTable1, so its DataBinding handler runs a
			// second time on first load.
			this.DataBind();
		}
		private void DataGridTable1_DataBinding(object sender, System.EventArgs e)
		{
			HousesellBN bn =new HousesellBN(this.Page);
			DataTable dataSource=new DataTable();
			string condition="";
			if (Session["housesell"]!=null)
				condition=Session["housesell"].ToString();
			int curmemsid;
			// TryParse leaves curmemsid at 0 when Hidden1 isn't an integer.
			int.TryParse(Hidden1.Value,out curmemsid);
			// A condition saved while viewing sid 12 ends with " memsid=12 and memtype='中介'". It
			// is dropped when viewing sid 15, so that page falls back to the default member query.
			if (!condition.EndsWith(" memsid="+curmemsid+" and memtype='中介'",StringComparison.Ordinal))
				condition="";
			if (condition=="")
			{
				// Convert.ToInt32 throws FormatException here if the sid isn't an integer.
				bn.Querymemsid(Convert.ToInt32(Hidden1.Value));
				bn.Querymemtype("中介");
				dataSource=bn.GetList();
			}
			else
				dataSource=bn.GetList(condition);
			CommonBasePage.SetPage(DataGridTable1,dataSource); 
			//设置参数
			AddValue("pageno",Convert.ToString(DataGridTable1.CurrentPageIndex+1));
			this.txtParamstr.Text=PackPart(ParamValue);
		}
		//页面跳转,DataGridTable1_PageIndexChanged间触发
		private void DataGridTable1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Setting the index before DataBind makes the DataBinding handler fetch and record the
			// new page.
			DataGridTable1.CurrentPageIndex = e.NewPageIndex;
			DataGridTable1.DataBind ();
		}

		private void bnQuery_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Index 0 is the "不限" item, so it adds no condition.
			if(dlzone.SelectedIndex>0)
				sb.Append(" and housezone='"+dlzone.SelectedValue.Replace("'","''")+"'");
			if(dltype.SelectedIndex>0)
				sb.Append(" and type='"+dltype.SelectedValue.Replace("'","''")+"'");
			if(dlchan.SelectedIndex>0)
				sb.Append(" and chanquan='"+dlchan.SelectedValue.Replace("'","''")+"'");
			if(dlfitment.SelectedIndex>0)
				sb.Append(" and fitment='"+dlfitment.SelectedValue.Replace("'","''")+"'");
			// For price and area the selected value is itself the condition text, so it's appended
			// without quoting.
			if(dlprice.SelectedIndex>0)
				sb.Append(" and "+dlprice.SelectedValue);
			if(dlarea.SelectedIndex>0)
				sb.Append(" and "+dlarea.SelectedValue);
			if(keyword.Value !="")
				sb.Append(" and housename like '%"+keyword.Value.Replace("'","''")+"%'");
			int memsid;
			int.TryParse(Hidden1.Value,out memsid);
			// The member clause is always appended last, and the EndsWith check in
			// DataGridTable1_DataBinding depends on that.
			sb.Append(" and memsid="+memsid+" and memtype='中介'");
			string sbret =sb.ToString();
			// Every fragment begins with " and", so the first 4 characters are cut; e.g. " and
			// memsid=12 and memtype='中介'" becomes " memsid=12 and memtype='中介'".
			if(sbret.TrimStart(' ').StartsWith("and"))
				sbret=sbret.Substring(4);
			Session["housesell"]=sbret;
			// The redirect starts a new GET with the same sid, so Page_Load takes the first-load
			// path and binds using the stored condition.
			Response.Redirect("sellz.aspx?sid="+Hidden1.Value+"");
		}
		
	}
}
