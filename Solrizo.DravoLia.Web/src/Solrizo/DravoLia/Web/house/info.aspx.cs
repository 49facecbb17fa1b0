/*
 * Loads the member company record for the id in session and copies its fields into public strings.
 * The numeric type and state codes become display labels. It then calls GetTopList with 6 and the
 * user name and keeps the result in infoDt. All of this runs on every request, postbacks included.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// info 的摘要说明。
	/// </summary>
	public class info :parentpage
	{
        public  string username = "";
        public  string email="";
        public  string phone="";
        public  string question = "";
        public  string answer="";
        public  string regdate="";
        public  string type = "";
        public  string state="";
        public  string loginnum="";
        public  string money = "";
        public  string systeminfo="";
        public  DataTable infoDt = new DataTable();
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;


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

		private void Page_Load(object sender, System.EventArgs e)
		{
            // The session id is copied into Hidden1 and then read back from it to fetch the
            // record.
            Hidden1.Value = Session["Company.ID"].ToString(); 
            // 在此处放置用户代码以初始化页面

            MembercompanyBN list = new MembercompanyBN(Page);

            MembercompanyDT dt = list.Get(Convert.ToInt32(Hidden1.Value)); 

            username = dt.username;

            email = dt.email;

            phone = dt.phone;

            question = dt.question;

            answer = dt.answer;
            
            // ToShortDateString uses the current culture, so the date layout follows the culture
            // the request runs under.
            regdate = dt.regdate.ToShortDateString();
           

           // 1—开发商;2—中介;3—装饰;4—材料;
            switch(dt.type)
            {
                // A type outside 1 to 4 matches no case, so type keeps its empty default; the
                // state switch below behaves the same for values other than 0, 1 and 2.
                case 1:
                    type="房产开发商会员";
                    break;
                case 2:
                    type="房产中介会员";
                    break;
                case 3:
                    type="装饰公司会员";
                    break;
                case 4:
                    type="材料公司会员";
                    break;
            }

          //  0—禁止;1—正常;2—停用

            switch(dt.state)
            {
                case 0:
                    state="无效";
                    break;
                case 1:
                    state="有效";
                    break;
                case 2:
                    state="停用";
                    break;
            }
            loginnum = dt.loginnum.ToString();

            // The format "0" gives a whole number with no group separators, e.g. 1234.7 gives
            // "1235".
            money = dt.money.ToString("0");

           // 显示系统消息

            HousesysmessageBN sysList = new HousesysmessageBN(Page);

            // This must follow the assignment of username, since the query is keyed on it; the
            // result replaces the empty table created with the field.
            infoDt = sysList.GetTopList(6,username);


		}

	}
}
