/*
 * Web Forms code-behind that sends a message to one member: the click handler copies the title,
 * rich-text body and member text into a HousesysmessageDT, stamps it with the current server time
 * and stores it through HousesysmessageBN.Add. Page_Load only wires a browser-side check onto the
 * button, and OnInit sets the page's Code before the base initialization runs.
 */
namespace Solrizo.DravoLia.Web.manage.sysmessage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using Solrizo.DravoLia.BaseClass;
    using Solrizo.Utils;

    public class memberinfo : BasePage
    {
        protected System.Web.UI.WebControls.TextBox txtitle;
        protected FreeTextBoxControls.FreeTextBox FreeTextBox1;
        protected System.Web.UI.WebControls.TextBox txmember;
        protected System.Web.UI.WebControls.Button Button1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // The browser calls CheckFeedback first; if it returns false the submit is cancelled
            // and Button1_Click does not run.
            this.Button1.Attributes.Add("onclick","return CheckFeedback();");
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            this.Code="001007";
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            Solrizo.DravoLia.Business.HousesysmessageBN BN=new Solrizo.DravoLia.Business.HousesysmessageBN(this.Page);
            Solrizo.DravoLia.Structure.HousesysmessageDT DT=new Solrizo.DravoLia.Structure.HousesysmessageDT();

            DT.title=this.txtitle.Text;
            DT.content=this.FreeTextBox1.Text;
            DT.senddate=System.DateTime.Now;
            DT.member=this.txmember.Text;
            // isqun is 0 here, with member filled in; the system message page stores 1 and never
            // assigns member.
            DT.isqun=0;
            BN.Add(DT);
            CommonDialog.Show("消息发送成功!");            
        }       
    }
}
