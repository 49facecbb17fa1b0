/*
 * Shows every template in a paged grid and keeps the current page number in a packed parameter
 * string carried across requests. Page_Load restores that state, and dgdList_DataBinding reloads
 * the templates and writes the updated page number back. A request that carries pageno lands on
 * that page.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.Common;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.Utils;

    /// <summary>
    /// 模板列表
    /// </summary>
    public class mobanlist : BasePage
    {
        protected DataGridTable dgdList;
        protected System.Web.UI.WebControls.TextBox txtParamstr;


        private void Page_Load(object sender, System.EventArgs e)
        {

            if (!IsPostBack)
            {
                // On the first request the parameters come from the incoming request and are
                // packed into txtParamstr for later postbacks.
                ParamValue = UnPack();
                this.txtParamstr.Text = PackPart(ParamValue);

                //考虑分页要保存的参数																			 
                string  pageno= GetValue("pageno");
                
                // pageno is one-based, so pageno 3 selects page index 2.
                if (pageno != null)
               dgdList.CurrentPageIndex = Convert.ToInt32(pageno)-1;

                dgdList.DataBind();

            }
            else
            {
                // On postback the parameters come back from txtParamstr instead.
                this.ParamValue = UnPackPart(this.txtParamstr.Text);
            }
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {

            this.Code = "001001";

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


        #region 事件

        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {
            MobanBN mobanBN = new MobanBN(this.Page);
            DataTable tb = mobanBN.GetList();

            CommonBasePage.SetPage(dgdList, tb );
           // The page number is stored one-based again and repacked, so txtParamstr matches the
           // page just bound.
           this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));

            this.txtParamstr.Text = this.PackPart(ParamValue);


        }


        //Datagrid设定
        private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            dgdList.CurrentPageIndex = e.NewPageIndex;
            dgdList.DataBind();
        }
        #endregion
	}
}
