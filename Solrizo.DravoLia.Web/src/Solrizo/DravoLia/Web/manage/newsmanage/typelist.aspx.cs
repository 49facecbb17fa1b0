/*
 * Lists news types in a paged grid and deletes checked rows in bulk. Paging parameters travel in
 * txtParamstr. On first load they are unpacked from the request and packed into the box, and on
 * postback they are restored from it. Each grid binding records the current page as "pageno" and
 * repacks the box. Binding fetches the full list from NewstypeBN and passes it to SetPage. Button1
 * deletes each selected id and reports how many succeeded.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Solrizo.Common;
    using Solrizo.Utils;

    public class typelist : Solrizo.DravoLia.BaseClass.BasePage
    {
        protected System.Web.UI.WebControls.Button Button1;
    
        protected System.Web.UI.WebControls.TextBox txtParamstr;
        protected Solrizo.Common.DataGridTable dgdList;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Returning false from the client-side deleteit function cancels the submit, so
            // Button1_Click runs only when deleteit returns true.
            this.Button1.Attributes["onclick"]="return deleteit(this.form)";

            if(!this.Page.IsPostBack)
            {
                base.ParamValue=base.UnPack();
                this.txtParamstr.Text=base.PackPart(base.ParamValue);
                string pageno=base.GetValue("pageno");
                // pageno is one-based and the grid index zero-based, so "pageno=3" opens index 2.
                if(pageno!=null) this.dgdList.CurrentPageIndex=Convert.ToInt32(pageno)-1;
                this.dgdList.DataBind();
            }
            else
            {
                // On postback the posted box text, not the query, is the source of the parameters.
                base.ParamValue=base.UnPackPart(this.txtParamstr.Text);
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
            this.dgdList.DataBinding+= new System.EventHandler(this.dgdList_DataBinding);
            this.dgdList.PageIndexChanged+= new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.Button1.Click+=new EventHandler(this.Button1_Click);
        }

        private void dgdList_DataBinding(object sender, EventArgs e)
		{
			Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
			DataTable dt=BN.GetList();
			SetPage(this.dgdList,dt);
			// Stores the page back one-based: index 0 is saved as "1". This lets a return to the
			// list reopen the same page.
			base.AddValue("pageno",Convert.ToString(this.dgdList.CurrentPageIndex+1));
			this.txtParamstr.Text=base.PackPart(base.ParamValue);
		}

		private void dgdList_PageIndexChanged(object source,DataGridPageChangedEventArgs e)
		{
			this.dgdList.CurrentPageIndex = e.NewPageIndex;
			// Rebinding runs dgdList_DataBinding, which refreshes the rows and the packed pageno.
			this.dgdList.DataBind();
		}

        private void Button1_Click(object sender, System.EventArgs e)
        {            
            string[] str=DataGridUtils.getID(this.dgdList);
            // A null result skips both the deletes and the alert.
            if (str!=null)
            {
                int count=0;
                Solrizo.DravoLia.Business.NewstypeBN BN=new Solrizo.DravoLia.Business.NewstypeBN(this.Page);
                for (int i=0;i<str.Length;i++)
                {
                    bool b=false;					
                    Solrizo.DravoLia.Structure.NewstypeDT DT=BN.Get(Convert.ToInt32(str[i]));
                    b=BN.Delete(Convert.ToInt32(str[i]));
                    // Only deletes that return true are counted. For example, 3 selected ids with
                    // 2 successes alert a count of 2.
                    if (b==true) count++;  
                }
                BN.Dispose();
                this.Page.RegisterStartupScript("","<script language=javascript>alert('共删除了"+count.ToString().Trim()+"条信息');window.location='typelist.aspx';</script>");
            }            

        }
        #endregion
    }
}
