/*
 * Fills flash1 with markup for the ad record with ID 7, loaded through AdmanageBN on every
 * request, postbacks included. The record's ad type decides between a Flash embed tag and an image
 * tag.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.twohouseshow {
	/// <summary>
	///		head 的摘要说明。
	/// </summary>
	public class head : System.Web.UI.UserControl {
      #region myregion
      /// <summary>
      /// Holds the generated tag and stays empty until Page_Load runs.
      /// </summary>
      public string flash1 = "";

      private void Page_Load(object sender, System.EventArgs e) {
         AdmanageBN adb = new AdmanageBN(this.Page);
         AdmanageDT adm = adb.Get(7);
         string filename = adm.filename;
         // An adtype of 2 produces the embed tag, and any other value falls through to the img
         // tag. Both tags use the record's filename, width and height.
         if (adm.adtype.Equals(2))
            this.flash1 = "<embed src=" + filename + " quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width=" + adm.width.ToString() + " height=" + adm.height.ToString() + "></embed>";
         else
            this.flash1 = "<img src=" + filename + " width=" + adm.width.ToString() + " height=" + adm.height.ToString() + ">";
      }
      #endregion
      #region Web 窗体设计器生成的代码

      override protected void OnInit(EventArgs e) {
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
      private void InitializeComponent() {
         this.Load += new System.EventHandler(this.Page_Load);
      }
      #endregion
	}
}
