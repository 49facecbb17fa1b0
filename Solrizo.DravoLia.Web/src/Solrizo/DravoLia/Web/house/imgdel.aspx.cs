/*
 * Deletes one image row chosen by the "sid" query value, together with its file, once the record
 * it belongs to passes the session company check. It then alerts and returns to imgmanage.aspx for
 * that record, and Hidden1 keeps the image sid.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.IO;
using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// imgdel 的摘要说明。
	/// </summary>
	public class imgdel :parentpage
	{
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
            // 在此处放置用户代码以初始化页面
			if(Request["sid"]!=null)
			{
                Hidden1.Value = Request["sid"].ToString();
                try
                {
                  
                        LoupanimageBN list = new LoupanimageBN(Page);
                        LoupanimageDT dt = list.Get(Convert.ToInt32(Request["sid"]));
                        int pid = dt.loupanid;
                        if (new LoupanBN(Page).Get(pid).companyid != Convert.ToInt32(Session["Company.ID"]))
                        {
                            // Passing false does not end the response, so the return is what stops
                            // the deletion and the success script below.
                            Response.Redirect("houselist.aspx", false);
                            return;
                        }
                        // The file is removed before the row; a file that is already gone is
                        // skipped.
                        string fileurl = Server.MapPath(BaseConfManager.GetAppName() + "/" + BaseConfManager.GetImagePath() + "/" + dt.filename);
                        if (File.Exists(fileurl)) File.Delete(fileurl);
                        list.Delete(Convert.ToInt32(Request["sid"]));

                    // pid was read from the row before deletion, so the return link goes back to
                    // the image list of the record it belonged to.
                    Response.Write("<script>alert('删除成功!');window.location='imgmanage.aspx?sid=" + pid.ToString() + "';</script>"); 
                }
                catch (Exception err)
                {
                    // Failures such as a non-numeric sid write the message instead of the alert,
                    // and the page stays where it is.
                    Response.Write(err.Message);
                }



            }
		}


	}
}
