/*
 * Bare user control: OnInit calls InitializeComponent, which attaches the empty Page_Load to Load,
 * then base.OnInit; nothing else runs here despite the imported namespaces.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.DravoLia.Business;  
using Solrizo.DravoLia.Structure; 

namespace Solrizo.DravoLia.Web.adviser
{
    public class head : System.Web.UI.UserControl
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
        }


        override protected void OnInit(EventArgs e)
        {

            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
