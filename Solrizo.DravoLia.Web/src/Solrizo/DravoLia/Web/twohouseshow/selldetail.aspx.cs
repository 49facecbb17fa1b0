/*
 * Shows one sale listing chosen by the sid query string, and only on the first request. It loads a
 * HousesellDT through HousesellBN.Get and copies its fields into public strings for the markup:
 * amounts get two decimals, the date its short form, and the free-text fields pass through
 * StringUtils.ToHtml. For listings whose memtype is "中介", it also looks up the company by memsid
 * to fill the company label, name and id.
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
using Solrizo.Utils;

namespace Solrizo.DravoLia.Web.twohouseshow
{
	/// <summary>
	///		selldetail 的摘要说明。
	/// </summary>
	public class selldetail : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the listing sid taken from the query string.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		#region test
		public string dlzone="";//楼盘区域
		public string dltype="";//楼盘户型
		public string dlchan="";//楼盘产权形式
		public string dlfitment="";//楼盘装修状况
		public string dlhead="";//朝向
		public string txname="";//楼盘名
		public string txaddress="";//楼盘地址
		public string txyear="";//竣工日期
		public string txprice="";//楼盘总价
		public string txperprice="";//楼盘均价
		public string txarea="";//建筑面积
		public string txareaexp="";//面积说明
		public string txtotal="";//总层数
		public string txstair="";//位于楼层
		public string txset="";//配套设施
		public string txtraffic="";//交通状况
		public string txaround="";//周边环境
		public string txmemo="";//备注
		public string txman="";//联系人
		public string txtel="";//联系电话
		public string txmobile="";//联系手机
		public string txemail="";//联系Email
		public string regdate="";//发布日期
		public string sid="";//发布者SID		
		public string ctip="";//信息类型
		public string cname="";//公司名称
		public string memtype="";
		public string csid="";
		public string bianhao="";//编号

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
            // On a postback getHouse is not called, so all the public strings render empty.
            if(!this.Page.IsPostBack)
            {
                if(Request["sid"]!=null)
                {
                    Hidden1.Value=Request["sid"].ToString();
                    getHouse();
                }

            }
           
		}

        private void getHouse()
        {
            HousesellBN housebll=new HousesellBN(this.Page);//添加连接
            HousesellDT housemodel=housebll.Get(Convert.ToInt32(Hidden1.Value));
            // A sid of 0 or less counts as not found and leaves every field empty; a non-numeric
            // query value makes Convert.ToInt32 throw first.
            if(housemodel.sid>0)
            {
                sid=housemodel.sid.ToString();
                txname=housemodel.housename;
                dlzone=housemodel.housezone;
                dltype=housemodel.type;
                txyear=housemodel.builddate;
                txprice=housemodel.sellprice.ToString("0.00");
                // When perprice's default string form is exactly "0" the field stays empty instead
                // of showing 0.00; for example, 3500 becomes "3500.00".
                if(housemodel.perprice.ToString()!="0")
                    txperprice=housemodel.perprice.ToString("0.00");
                txarea=housemodel.area.ToString("0.00");
                txareaexp=housemodel.areaexplain;
                dlchan=housemodel.chanquan;
                txaddress=housemodel.address;
                dlhead=housemodel.head;
                txstair=housemodel.stair;
                txtotal=housemodel.total;
                //配套设施里可以输入html代码，取出时需要进行转换

                txset=StringUtils.ToHtml(housemodel.houseset);
                txaround=StringUtils.ToHtml(housemodel.aroundset);
                txtraffic=housemodel.traffic;
                dlfitment=housemodel.fitment;
                txmemo=StringUtils.ToHtml(housemodel.beizhu);
                txman=housemodel.cman;
                txtel=housemodel.ctel;
                txmobile=housemodel.cmobile;
                txemail=housemodel.cemail;
                bianhao=housemodel.bianhao;
                // ToShortDateString follows the current culture's date format.
                regdate=housemodel.regdate.ToShortDateString();
                memtype=housemodel.memtype;
                // The company lookup runs only for this memtype, and ctip is set only when a
                // company row is found.
                if(memtype.Equals("中介"))//中介
                {
                    int memsid=housemodel.memsid;
                    CompanyfdcBN compfc=new CompanyfdcBN(this.Page);
                    compfc.Queryparam2(memsid.ToString());
                    DataTable dt=compfc.GetList();
                    if(dt.Rows.Count>0)
                    {
                        ctip="公司名称";
                        cname=dt.Rows[0]["name"].ToString();
                        // csid takes param2, the column that Queryparam2 matches against a member
                        // sid, so it can be passed as indexz's sid.
                        csid=dt.Rows[0]["param2"].ToString();
                    }
                }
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
