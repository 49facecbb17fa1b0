/*
 * Deletes the news type whose id arrives as "sid" as soon as the page loads, then writes a script
 * that alerts and sends the browser to typelist.aspx.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Solrizo.Common;

    public class typedel : Solrizo.DravoLia.BaseClass.BasePage
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every load, including postbacks, whenever sid is present; without it the
            // page does nothing.
            if(Request["sid"]!=null)
            {
                Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
                BN.Delete(Convert.ToInt32(Request["sid"].ToString()));

                Response.Write("<script>alert('删除成功!');window.location.href='typelist.aspx';</script>");
            }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
		
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
