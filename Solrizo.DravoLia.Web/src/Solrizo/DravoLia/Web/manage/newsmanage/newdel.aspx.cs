/*
 * Deletes one news item given by sid. It reads the record to find its static page and removes that
 * file. It then removes the database row and sends the browser back to the news list.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
    using System.IO;

    /// <summary>
    /// 删除新闻
    /// </summary>
    public class newdel : BasePage
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            if (Request["sid"] != null)
            {
                string sid = Request["sid"];

                NewsBN newsBN = new NewsBN(this.Page); //数据库
                NewsDT newsDT = newsBN.Get(Convert.ToInt32(sid));
            
                // The stored filename is site-relative, so it is joined to the site root and its
                // forward slashes turned into backslashes to form the physical path.
                string filePath = Server.MapPath("/") + newsDT.filename; //文件
                filePath = filePath.Replace("/", "\\");

                if (File.Exists(filePath))
                {
                    // File errors are ignored, so the database row is still deleted when the page
                    // cannot be removed; a missing file is likewise skipped.
                    try
                    {
                        File.Delete(filePath); //删除该文件
                    }
                    catch (System.Exception)
                    {
                    }
                }

                newsBN.Delete(Convert.ToInt32(sid)); //删除数据库记录

                Response.Write("<script>alert('删除成功!');window.location.href='newlist.aspx';</script>");
            }

        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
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
            this.Load += new EventHandler(Page_Load);
        }
        #endregion
    }
}
