/*
 * Loads the member company whose ID sits in session and fills three public strings: its user name,
 * the site title from configuration, and a label for its member type. OnInit hooks Page_Load to
 * the Load event, and without a company ID in session the strings stay empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Solrizo.DravoLia.Web.twohousez
{
    public class top : System.Web.UI.Page
    {
        public string memname = "";
        public string webtitle = "";
        public string type = "";
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

        private void Page_Load(object sender, EventArgs e)
        {
            if (Session["Company.ID"] != null)
            {
               // The session ID is copied into the hidden field as text and then read back from
               // Hidden1.Value for the lookup, so the field and the lookup carry the same value.
               Hidden1.Value = Session["Company.ID"].ToString();
               Solrizo.DravoLia.Business.MembercompanyBN compbn=new Solrizo.DravoLia.Business.MembercompanyBN(this.Page);
               Solrizo.DravoLia.Structure.MembercompanyDT compdt=compbn.Get(Convert.ToInt32(Hidden1.Value));
               memname = compdt.username;
               webtitle = Solrizo.DravoLia.BaseClass.BaseConfManager.GetKeyValue("WebTitle");
               // Codes 1 through 8 each get their own fixed label; any other code, such as 0 or 9,
               // leaves type empty.
               if (compdt.type == 1)
               {
                   type = "房产开发商会员";
               }
               else if (compdt.type == 2) 
               {
                    type = "房产中介会员";
               }
               else if (compdt.type ==3)
               {
                   type = "装饰公司会员";
               }
               else if (compdt.type == 4 )
               {
                   type = "材料公司会员";
               }
               else if (compdt.type == 5 )
               {
                   type = "物业公司会员";
               }
               else if (compdt.type == 6)
               {
                   type = "搬家公司会员";
               }
               else if (compdt.type == 7)
               {
                   type = "房产代理公司会员";
               }
               else if (compdt.type == 8)
               {
                   type = "服务机构会员";
               }

              
            }

        }

        protected override void OnInit(EventArgs e)
        {
            // Adding the Load handler during Init puts it in place before the Load stage fires.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
