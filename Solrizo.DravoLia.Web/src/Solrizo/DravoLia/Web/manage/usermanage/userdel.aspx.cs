/*
 * Deletes a user when the page is requested with a sid value, then emits a script that alerts and
 * sends the browser back to userlist.aspx; without sid the page does nothing.
 */
namespace Solrizo.DravoLia.Web.manage.usermanage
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

    public class userdel : BasePage
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            if(Request["sid"]!=null)
            {
                Solrizo.DravoLia.Business.HousesysuserBN BN=new Solrizo.DravoLia.Business.HousesysuserBN(this.Page);
                // sid must parse as an Int32; a non-numeric value makes Convert.ToInt32 throw
                // before any delete happens.
                BN.Delete(Convert.ToInt32(Request["sid"].ToString()));

                Response.Write("<script>alert('用户删除成功!');window.location.href='userlist.aspx';</script>");
            }
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            // Same Code as the other user-management pages, set before base.OnInit.
            this.Code="001009";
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
    }
}
