/*
 * Lists HouselendBN records in a paged grid, narrowed by search fields posted in the form. getData
 * turns each posted field into an SQL condition, joins the conditions with and, and hands the
 * result to the business object as its Filter before fetching. Paging works as on the other list
 * pages: Page_Load binds on the first request, and every bind records the page number and repacks
 * the parameters into txtParamstr.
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
	public class houselistl : Solrizo.Common.CommonBasePage
	{
		protected Solrizo.UI.WebControls.DataGridTable dgdList;
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected System.Web.UI.WebControls.TextBox txtParamstr;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)//缓冲参数
			{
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

		/// <summary>
		/// Doubles every single quote so the value stays inside its SQL string literal. For
		/// example, it's becomes it''s.
		/// </summary>
		private static string SqlText(string value)
		{
			return value.Replace("'","''");
		}

		/// <summary>
		/// Accepts only an optional leading sign, digits and a decimal point, using the invariant
		/// culture. "-12.5" passes, while "1,000", "1e3" and " 12" fail.
		/// </summary>
		private static bool IsNumber(string value)
		{
			decimal number;
			return decimal.TryParse(value,System.Globalization.NumberStyles.AllowLeadingSign|System.Globalization.NumberStyles.AllowDecimalPoint,System.Globalization.CultureInfo.InvariantCulture,out number);
		}

		#region getData
		private DataTable getData()
		{
			
			DataTable ds=new DataTable();
			string filter="";
			// For the dropdown fields, the value "0" means no choice, so that field adds no
			// condition.
			if(Request.Form["zone"]!=null&&Request.Form["zone"].ToString()!="0")
				filter+=" and housezone='"+SqlText(Request.Form["zone"].ToString())+"' ";
			if(Request.Form["hutype"]!=null&&Request.Form["hutype"].ToString()!="0")
				filter+=" and type='"+SqlText(Request.Form["hutype"].ToString())+"' ";
			if(Request.Form["head"]!=null&&Request.Form["head"].ToString()!="0")
				filter+=" and head='"+SqlText(Request.Form["head"].ToString())+"' ";
			if(Request.Form["zhuangxiu"]!=null&&Request.Form["zhuangxiu"].ToString()!="0")
				filter+=" and fitment='"+SqlText(Request.Form["zhuangxiu"].ToString())+"' ";
			// Numeric bounds are appended without quotes, and only after IsNumber accepts them. A
			// blank or non-numeric bound is skipped.
			if(Request.Form["afrom"]!=null&&Request.Form["afrom"].ToString()!=""&&IsNumber(Request.Form["afrom"].ToString()))
				filter+=" and area>="+Request.Form["afrom"].ToString()+" ";
			if(Request.Form["ato"]!=null&&Request.Form["ato"].ToString()!=""&&IsNumber(Request.Form["ato"].ToString()))
				filter+=" and area<="+Request.Form["ato"].ToString()+" ";
			if(Request.Form["pfrom"]!=null&&Request.Form["pfrom"].ToString()!=""&&IsNumber(Request.Form["pfrom"].ToString()))
				filter+=" and sellprice>="+Request.Form["pfrom"].ToString()+" ";
			if(Request.Form["pto"]!=null&&Request.Form["pto"].ToString()!=""&&IsNumber(Request.Form["pto"].ToString()))
				filter+=" and sellprice<="+Request.Form["pto"].ToString()+" ";
			// For source and day, the literal value "全部" skips the condition.
			if(Request.Form["source"]!=null&&Request.Form["source"].ToString()!="全部")
				filter+=" and memtype='"+SqlText(Request.Form["source"].ToString())+"' ";
			// With day set to 7, datediff(day,regdate,getdate())<=7 keeps records registered
			// within the last seven days.
			if(Request.Form["day"]!=null&&Request.Form["day"].ToString()!="全部"&&IsNumber(Request.Form["day"].ToString()))
				filter+=" and datediff(day,regdate,getdate())<="+Request.Form["day"].ToString()+" ";	
			// housename is matched as a substring through the surrounding % wildcards.
			if(Request.Form["housename"]!=null&&Request.Form["housename"].ToString()!="")
				filter+=" and housename like '%"+SqlText(Request.Form["housename"].ToString())+"%' ";		
			
			string tp=filter.ToString();
			// Every clause starts with " and", so Substring(4) drops the first four characters of
			// the untrimmed string: " and type='x' " becomes " type='x' ". With no clauses, tp
			// stays empty and is passed as it is.
			if(tp.TrimStart(' ').StartsWith("and"))
				tp=tp.Substring(4);
			// Filter is set before GetList so that the fetch applies these conditions.
			HouselendBN bn = new HouselendBN(Page);
			bn.Filter=tp;
			ds=bn.GetList();
			return ds;
		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			DataTable ds=getData();
			CommonBasePage.SetPage(dgdList,ds);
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
