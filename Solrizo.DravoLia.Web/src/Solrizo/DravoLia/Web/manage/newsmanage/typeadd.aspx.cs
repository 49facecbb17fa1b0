/*
 * Serves a form that creates or edits a news type, chosen by the "sid" request value. On first
 * load, a given sid is copied into txSid and that record's parent and name fill the controls. The
 * form posts txSid back, so the id survives the postback. On Button1 click, an empty txSid builds
 * a new NewstypeDT for NewstypeBN.Add; otherwise the stored record is fetched, overwritten and
 * passed to Edit. A true result writes a script that alerts and redirects to typelist.aspx.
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

    public class typeadd : Solrizo.DravoLia.BaseClass.BasePage
    {
        protected System.Web.UI.WebControls.TextBox txName;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DropDownList dlType;
        protected System.Web.UI.WebControls.TextBox txSid;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Loading only on the first request keeps a postback from overwriting the user's edits
            // with the stored values.
            if(!this.Page.IsPostBack)
            {
                if(Request["sid"]!=null)
                {
                    txSid.Text=Request["sid"].ToString();
                    // A non-numeric sid makes Convert.ToInt32 throw a FormatException before
                    // anything is loaded.
                    this.InitInfo(System.Convert.ToInt32(txSid.Text));
                }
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);

        }
        #endregion

        /// <summary>
        /// Copies the stored parent id into the dropdown as text, and the stored name into the
        /// textbox.
        /// </summary>
        public void InitInfo(int sid)
        {
            Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
            Solrizo.DravoLia.Structure.NewstypeDT DT=BN.Get(sid);
            this.dlType.SelectedValue=DT.typeparent.ToString();
            this.txName.Text=DT.typename;
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // An empty id means the page was opened without sid, so the form adds a new record
            // instead of editing one.
            if(this.txSid.Text=="")
            {
                Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
                Solrizo.DravoLia.Structure.NewstypeDT DT=new Solrizo.DravoLia.Structure.NewstypeDT();
                DT.typename=this.txName.Text;
                DT.typeparent=Convert.ToInt32(this.dlType.SelectedValue);
                if(BN.Add(DT))
                    Response.Write("<script>alert('信息维护成功!');window.location='typelist.aspx';</script>");
            }
            else
            {
                Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
                // Starting from the stored record means any fields the form doesn't show keep
                // their saved values when Edit writes it back.
                Solrizo.DravoLia.Structure.NewstypeDT DT=BN.Get(Convert.ToInt32(this.txSid.Text));
                DT.typename=this.txName.Text;
                DT.typeparent=Convert.ToInt32(this.dlType.SelectedValue);
                // A false result from Edit or Add writes nothing, so the page simply re-renders
                // with the posted values.
                if(BN.Edit(DT))
                    Response.Write("<script>alert('信息维护成功!');window.location='typelist.aspx';</script>");
            }
        }
    }
}
