/*
 * Shows and collects the ratings for one property record, identified by the "sid" request value.
 * On load the id is copied into Hidden1, the record's name becomes the page title, and getScore
 * formats the stored averages into public strings that the markup reads. Button1_ServerClick reads
 * six radio-list scores and then takes one of two paths. If there is no score row yet, it creates
 * one with param1 set to 1; otherwise it folds the new scores into the existing running averages.
 * Either way it records the caller's address against the score row, and a repeat vote from an
 * address already recorded for that row is refused before anything is written.
 */
#region 相关命名空间
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
#endregion

namespace Solrizo.DravoLia.Web.houseshow
{
	/// <summary>
	/// housescore 的摘要说明。
	/// </summary>
	public class housescore : System.Web.UI.Page
	{							   
		/// <summary>
		/// These public strings hold the stored values formatted to two decimals; they stay empty
		/// when the record has no score row.
		/// </summary>
		public string price="";
		public string traffic="";
		public string invironment="";
		public string housetype="";
		public string wuye="";
        public string quality = "";
		public string param1="";
		public string avescore="";
		public string webtitle="";			
		protected System.Web.UI.WebControls.RadioButtonList rprice;
		protected System.Web.UI.WebControls.RadioButtonList rhousetype;
		protected System.Web.UI.WebControls.RadioButtonList rwuye;
		protected System.Web.UI.WebControls.RadioButtonList rquality;
		protected System.Web.UI.WebControls.RadioButtonList rtraffic;
		protected System.Web.UI.WebControls.RadioButtonList rinvironment;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		/// <summary>
		/// Runs on every request that carries "sid", postbacks included, and rewrites Hidden1 each
		/// time; Convert.ToInt32 throws if sid is not an integer.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
			{
				this.Hidden1.Value=Request["sid"].ToString();

				LoupanBN lpbn=new LoupanBN(this.Page);
				LoupanDT lpdt=lpbn.Get(Convert.ToInt32(this.Hidden1.Value));
				this.webtitle=lpdt.name;
				getScore();
			}
		}
		/// <summary>
		/// Reads the first score row for the id in Hidden1 and formats each column with "0.00", so
		/// 3.666667 becomes "3.67"; with no row, the fields keep their previous values.
		/// </summary>
		public void getScore()
		{
			LouscoreBN lsbn=new LouscoreBN(this.Page);
			lsbn.Querylousid(Convert.ToInt32(this.Hidden1.Value));
			DataTable dt=lsbn.GetList();
			if(dt.Rows.Count>0)
			{
				this.price=Convert.ToSingle(dt.Rows[0]["price"]).ToString("0.00");
				this.traffic=Convert.ToSingle(dt.Rows[0]["traffic"]).ToString("0.00");
				this.invironment=Convert.ToSingle(dt.Rows[0]["invironment"]).ToString("0.00");
				this.housetype=Convert.ToSingle(dt.Rows[0]["housetype"]).ToString("0.00");
				this.wuye=Convert.ToSingle(dt.Rows[0]["wuye"]).ToString("0.00");
				this.quality=Convert.ToSingle(dt.Rows[0]["quality"]).ToString("0.00");
				this.param1=Convert.ToSingle(dt.Rows[0]["param1"]).ToString("0.00");
				this.avescore=Convert.ToSingle(dt.Rows[0]["avescore"]).ToString("0.00");				
			}
		 

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// 社CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Needs Hidden1 to hold the property id, which Page_Load sets from "sid".
		/// </summary>
		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			string ipaddress=Request.ServerVariables["REMOTE_ADDR"].ToString();

			float lprice=0;
			float lhousetype=0;
			float lwuye=0;
			float lquality=0;
			float ltraffic=0;
			float linvironment=0;

			// Each list needs a selection with a numeric value, because an empty SelectedValue
			// makes Convert.ToSingle throw.
			lprice=Convert.ToSingle(this.rprice.SelectedValue);
			lhousetype=Convert.ToSingle(this.rhousetype.SelectedValue);
			lwuye=Convert.ToSingle(this.rwuye.SelectedValue);
			lquality=Convert.ToSingle(this.rquality.SelectedValue);
			ltraffic=Convert.ToSingle(this.rtraffic.SelectedValue);
			linvironment=Convert.ToSingle(this.rinvironment.SelectedValue);

			LouscoreBN curBN= new LouscoreBN(this.Page);
			curBN.Querylousid(Convert.ToInt32(this.Hidden1.Value));
			DataTable dt=curBN.GetList();
			// No score row for this property yet, so this first vote creates it directly.
			if(dt.Rows.Count<=0)
			{
				LouscoreDT curobj=new LouscoreDT();
				curobj.price=lprice;
				curobj.housetype=lhousetype;
                curobj.wuye = lwuye;
                curobj.quality = lquality;
				curobj.traffic=ltraffic;
				curobj.invironment=linvironment;
				curobj.lousid=Convert.ToInt32(this.Hidden1.Value);
				// param1 counts the votes folded into the averages, and the first vote starts it
				// at 1.
				curobj.param1=1;
				// The average of the six scores; for example 5, 4, 3, 4, 5, 3 gives 24 / 6 = 4.0.
				float aveScore=Convert.ToSingle((curobj.price+curobj.housetype+curobj.wuye+curobj.quality+curobj.traffic+curobj.invironment)/6);
				curobj.avescore=aveScore;

				// AddId returns the new score row's id, which links the address record below to
				// it.
				int newid=curBN.AddId(curobj);

				LouscoreipBN curipBN=new LouscoreipBN(this.Page);
				LouscoreipDT curipobj=new LouscoreipDT();
				curipobj.scoreid=newid;
				curipobj.ip=ipaddress;
				curipBN.Add(curipobj);
			}
			else
			{
				// The row's "sid" column is the score row id, not the property id held in Hidden1.
				int scoreid=Convert.ToInt32(dt.Rows[0]["sid"]);

				LouscoreipBN curipBN=new LouscoreipBN(this.Page);
				curipBN.Queryscoreid(scoreid);
				curipBN.Queryip(ipaddress);

				DataTable dtip=curipBN.GetList();
				// If any row matches this score row and address, the vote is refused and nothing
				// is written.
				if(dtip.Rows.Count>0)
				{
					Solrizo.DravoLia.BaseClass.CommonDialog.Show("您已经投过票了!");
					return;
				}

				LouscoreDT curobj=curBN.Get(scoreid);
				// Running average (old × n + new) / (n + 1): with old 4.0, n = 3 and new 2, this
				// gives (12 + 2) / 4 = 3.5; param1 must still hold the old count here, so the
				// increment comes last.
				curobj.price=(curobj.price*curobj.param1 + lprice)/(curobj.param1+1);
				curobj.housetype=(curobj.housetype* curobj.param1+lhousetype)/(curobj.param1+1);
                curobj.wuye = (curobj.wuye * curobj.param1 + lwuye) / (curobj.param1 + 1);
                curobj.quality = (curobj.quality * curobj.param1 + lquality) / (curobj.param1 + 1);
				curobj.traffic=(curobj.traffic* curobj.param1+ltraffic)/(curobj.param1+1);
				curobj.invironment=(curobj.invironment* curobj.param1+linvironment)/(curobj.param1+1);
				// avescore is recomputed from the updated per-category averages, not averaged
				// across votes itself.
				float aveScore=Convert.ToSingle((curobj.price+curobj.housetype+curobj.wuye+curobj.quality+curobj.traffic+curobj.invironment)/6);
				curobj.avescore=aveScore;
				curobj.param1=curobj.param1+1;

				curBN.Edit(curobj);

				// The insert uses a new instance rather than the one that carried the query
				// filters.
				curipBN=new LouscoreipBN(this.Page);
				LouscoreipDT curipobj=new LouscoreipDT();
				curipobj.scoreid=curobj.sid;
				curipobj.ip=ipaddress;
				curipBN.Add(curipobj);
			}
		 
		 
			// Written straight into the response ahead of the page output; getScore then refreshes
			// the shown values.
			Response.Write("<script>alert('谢谢您的参与!');</script>");
			getScore();
		}
	}
}
