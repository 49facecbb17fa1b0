/*
 * Lets a signed-in individual member post a shared-rental listing. Page_Load applies the same
 * per-member limit as the buy page: it counts the member's "个人" shared-rental rows. When the count
 * reaches gerennum from system info record 1, the page alerts, redirects to hezulist.aspx and ends
 * the response. There are no lists to bind here. On submit, bnSubmit_ServerClick builds a
 * HousehezuDT from the form and adds it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	///		hezuadd 的摘要说明。
	/// </summary>
	public class hezuadd : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlsex;
		protected System.Web.UI.HtmlControls.HtmlInputText txxing;
		protected System.Web.UI.HtmlControls.HtmlInputText txage;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txmobile;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.WebControls.RadioButtonList rltype;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden1.Value = Session["Geren.ID"].ToString();
			
			SysteminfoBN sBN = new SysteminfoBN(this.Page);
			Structure.SysteminfoDT sDT = sBN.Get(1);
			int gerennum = sDT.gerennum;

			HousehezuBN ghBN = new HousehezuBN(this.Page);
			ghBN.Querymemsid(Convert.ToInt32(Hidden1.Value));
			ghBN.Querymemtype("个人");
			DataTable dt = ghBN.GetList();
			int num = dt.Rows.Count;
			// The check also runs on postbacks, and Response.End stops the request before the
			// click handler would run, so a member at the limit cannot add through a submit
			// either.
			if (num >= gerennum)
			{
				Response.Write("<script>alert('个人会员最多只能发布" + gerennum.ToString() + "条二手房合租信息!');window.location='hezulist.aspx';</script>");
				Response.End();
				return;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HousehezuBN hBN = new HousehezuBN(this.Page);
			Structure.HousehezuDT hDT = new Structure.HousehezuDT();
			
			// The suffix follows list position: index 0 appends "先生" and any other index appends
			// "女士", so the item order in dlsex must match.
			if (dlsex.SelectedIndex == 0)
				hDT.xing=txxing.Value + "先生";
			else
				hDT.xing=txxing.Value + "女士";

			hDT.sex=dlsex.SelectedValue;

			// Age is optional; when left empty, hDT.age keeps the value the new object starts
			// with. A non-numeric age makes Convert.ToInt32 throw.
			if (txage.Value != "")
				hDT.age=Convert.ToInt32(txage.Value);
			hDT.tel=txtel.Value;
			hDT.mobile=txmobile.Value;
			hDT.email=txemail.Value;

			// Index 0 maps to "有房"; any other index, including -1 when nothing is selected, maps
			// to "无房".
			if (rltype.SelectedIndex == 0)
				hDT.type="有房";
			else
				hDT.type="无房";

			hDT.address=txaddress.Value;
			hDT.content=txcontent.Value;
			hDT.regdate=DateTime.Now;
			// The owner id comes from Hidden1, which Page_Load refills from session on every
			// request.
			hDT.memsid=Convert.ToInt32(Hidden1.Value);
			hDT.memtype="个人";

			hBN.Add(hDT);

			Response.Write("<script>alert('添加成功!');window.location='hezulist.aspx';</script>");
		
		}
	}
}
