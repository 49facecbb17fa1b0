/*
 * Shows the records that LoupanBN returns for the company id in session, in a paged DataGridTable.
 * The id is copied into Hidden1 on each load and read back whenever the grid binds. ParamValue
 * travels between postbacks as packed text in txtParamstr, and each bind writes the current page
 * into it.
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
	/// cplist 的摘要说明。
	/// </summary>
	public class houselist :Solrizo.Common.CommonBasePage
	{
        #region Web 窗体设计器生成的代码
        protected Solrizo.Common.DataGridTable dgdList;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.WebControls.TextBox txtParamstr;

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
            this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
            this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
        #endregion
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Response.Redirect with a single argument ends the response, so the next statement
            // runs only when the session holds an id.
            if (Session["Company.ID"] == null) Response.Redirect("nologin.aspx");
            Hidden1.Value = Session["Company.ID"].ToString(); 

            // 在此处放置用户代码以初始化页面



            if (!this.Page.IsPostBack)
            {

                // On first load the stored pageno is 1-based and becomes the grid's 0-based index
                // before the first bind, e.g. "3" gives index 2.
                ParamValue = UnPack();
                txtParamstr.Text = PackPart(ParamValue);
                string page = GetValue("pageno");
                if (page != null)
                    dgdList.CurrentPageIndex = Convert.ToInt32(page) - 1;
                dgdList.DataBind();

                
            }

            else
                ParamValue = UnPackPart(txtParamstr.Text);


        }




        /// <summary>
        /// Runs on every DataBind: it queries again, passes the table and grid to SetPage, then
        /// stores the page as 1-based and repacks ParamValue so the next postback carries it.
        /// </summary>
        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {

            LoupanBN list = new LoupanBN(Page);
            list.Querycompanyid(Convert.ToInt32(Hidden1.Value)); 
            DataTable dt = list.GetList();

            SetPage(dgdList, dt);

            AddValue("pageno", Convert.ToString(dgdList.CurrentPageIndex + 1));
            txtParamstr.Text = PackPart(ParamValue);

        }


        #region 翻页
        private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // The index is set before rebinding so dgdList_DataBinding records the new page in
            // pageno.
            dgdList.CurrentPageIndex = e.NewPageIndex;
            this.dgdList.DataBind();
        }

        #endregion

    }
}
