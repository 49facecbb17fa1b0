/*
 * Lets an individual member post a second-hand house for sale. On every request the page reads the
 * member id from session and loads a posting limit from the system settings. It then counts that
 * member's listings of type 个人; at or over the limit it alerts, redirects to selllist.aspx and
 * stops. On the first request it fills the five dropdowns from the house dictionary and the zone
 * list. On submit it copies the form into a HousesellDT, stamps it with the member id, type and
 * current time, and saves it through HousesellBN.Add.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// selladd 的摘要说明。
	/// </summary>
	public class selladd : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txprice;
		protected System.Web.UI.HtmlControls.HtmlInputText txyear;
		protected System.Web.UI.HtmlControls.HtmlInputText txperprice;
        protected System.Web.UI.HtmlControls.HtmlInputText txareaexp;
		protected System.Web.UI.HtmlControls.HtmlInputText txarea;
		protected System.Web.UI.HtmlControls.HtmlInputText txtotal;
		protected System.Web.UI.HtmlControls.HtmlInputText txstair;
		protected System.Web.UI.HtmlControls.HtmlTextArea txset;
		protected System.Web.UI.HtmlControls.HtmlInputText txtraffic;
		protected System.Web.UI.HtmlControls.HtmlTextArea txaround;
		protected System.Web.UI.HtmlControls.HtmlTextArea txmemo;
		protected System.Web.UI.HtmlControls.HtmlInputText txman;
		protected System.Web.UI.HtmlControls.HtmlInputText txmobile;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.HtmlControls.HtmlInputText txbianhao;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// Page_Load runs before the submit handler, so the handler can read the member id from
			// this hidden field.
			this.Hidden1.Value=Session["Geren.ID"].ToString();    
            //个人最多已发布几条信息
            SysteminfoBN  sysBN = new SysteminfoBN(this.Page); 
            // Reads the settings record with key 1; its gerennum field is the per-member posting
            // limit.
            SysteminfoDT sysDT = sysBN.Get(1);
            int gerennum = sysDT.gerennum;
            //个人是否达到最大发布限制
            HousesellBN sellBN = new HousesellBN(this.Page);
            // Both the member id and the member type criteria are set before GetList runs, and the
            // row count of its result is taken as the member's current listing total.
            sellBN.Querymemsid(Convert.ToInt32(this.Hidden1.Value));
            sellBN.Querymemtype("个人");
            DataTable dt = sellBN.GetList();          
            int total = dt.Rows.Count;
            // For example, with gerennum 5 and 5 rows returned, the member is redirected. The
            // check also runs on postbacks, so a submit at the limit is blocked as well.
            if(total >= gerennum)
            {
                Response.Write("<script>alert('个人会员最多只能发布" + gerennum + "条二手房出售信息!');window.location='selllist.aspx';</script>");
                // Ending the response here keeps later events, such as the submit handler, from
                // running.
                Response.End();
            }
			else if (!Page.IsPostBack)
			   getInfo();
		}

		private void getInfo()
		{
			//房屋类型
			HousedictionaryBN dictBN=new HousedictionaryBN(this.Page);
			dictBN.Querytypesid(1);
			DataTable dd=dictBN.GetList();
			this.dltype.DataSource=dd;
			this.dltype.DataTextField="typename";
			// Text and value are both the type name, so SelectedValue stores the name itself on
			// the record.
			this.dltype.DataValueField="typename";
			//朝向
			dictBN=new HousedictionaryBN(this.Page);
			dictBN.Querytypesid(2);
			dd=dictBN.GetList();
			this.dlhead.DataSource=dd;
			this.dlhead.DataTextField="typename";
			this.dlhead.DataValueField="typename";		
			//装修
			dictBN=new HousedictionaryBN(this.Page);
			dictBN.Querytypesid(3);
			dd=dictBN.GetList();
			this.dlfitment.DataSource=dd;
			this.dlfitment.DataTextField="typename";
			this.dlfitment.DataValueField="typename";
			//产权
			dictBN=new HousedictionaryBN(this.Page);
			dictBN.Querytypesid(4);
			dd=dictBN.GetList();
			this.dlchan.DataSource=dd;
			this.dlchan.DataTextField="typename";
			this.dlchan.DataValueField="typename";
			//楼盘区域
			ZoneBN zoneBN=new ZoneBN(this.Page);
			this.dlzone.DataSource=zoneBN.GetList();
			this.dlzone.DataTextField="zonename";
			this.dlzone.DataValueField="zonename";
			// Setting DataSource alone fills nothing; this single call binds all five dropdowns.
			this.Page.DataBind();

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load and ServerClick handlers
			// are attached before those events fire.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HousesellBN houseBN=new HousesellBN(this.Page);
			HousesellDT houseDT=new HousesellDT();
			houseDT.housename=this.txname.Value;
			houseDT.housezone=this.dlzone.SelectedValue;
			houseDT.type=dltype.SelectedValue;
			houseDT.builddate=this.txyear.Value;
			houseDT.sellprice=Convert.ToSingle(txprice.Value);
			// A blank per-unit price becomes 0. Sale price and area get no such default, so
			// Convert.ToSingle raises a FormatException for them if they are empty.
			if(txperprice.Value=="")
				txperprice.Value="0";
			houseDT.perprice=Convert.ToSingle(txperprice.Value);
			houseDT.area=Convert.ToSingle(txarea.Value);
            houseDT.areaexplain = txareaexp.Value;
			houseDT.chanquan=this.dlchan.SelectedValue;
			houseDT.address=this.txaddress.Value;
			houseDT.head=this.dlhead.SelectedValue;
			houseDT.stair=this.txstair.Value;
			houseDT.total=this.txtotal.Value;
			// For example, stair "3" and total "6" give "第3层(共6层)".
			houseDT.housestair="第"+houseDT.stair+"层(共"+houseDT.total+"层)";
			houseDT.houseset=this.txset.Value;
			houseDT.aroundset=this.txaround.Value;
			houseDT.traffic=this.txtraffic.Value;
			houseDT.fitment=this.dlfitment.SelectedValue;
			houseDT.regdate=System.DateTime.Now;
			houseDT.beizhu=this.txmemo.Value;
			houseDT.cman=this.txman.Value;
			houseDT.ctel=this.txtel.Value;
			houseDT.cmobile=this.txmobile.Value;
			houseDT.cemail=this.txemail.Value;
			houseDT.memsid=Convert.ToInt32(this.Hidden1.Value);
			// This matches the 个人 filter used in Page_Load, so the new listing counts toward the
			// member's limit.
			houseDT.memtype="个人";
            houseDT.bianhao = txbianhao.Value;
			houseBN.Add(houseDT);
			// After a successful Add, the script alerts and sends the browser to the listing page.
			Response.Write("<script>alert('添加成功!');window.location='selllist.aspx';</script>");
		}
	}
}
