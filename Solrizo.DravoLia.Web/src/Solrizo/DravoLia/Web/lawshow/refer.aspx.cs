/*
 * Accepts a posted question form with no controls of its own. Every request reads txtitle,
 * txcontent, txman and txlink from Request.Form and saves a LawreferDT through LawreferBN. It then
 * writes a script that shows a thank-you alert and sends the browser to index.htm.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.lawshow
{
	public class refer : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string title="";
			string content="";
			string man="";
			string phone="";
			// A missing form field leaves its value as an empty string. The record is still added,
			// because no field is checked for content.
			if (Request.Form["txtitle"] !=null)
				title=Request.Form["txtitle"].ToString();
			if (Request.Form["txcontent"] !=null)
				content=Request.Form["txcontent"].ToString();
			if (Request.Form["txman"] !=null)
				man=Request.Form["txman"].ToString();
			if (Request.Form["txlink"] !=null)
				phone=Request.Form["txlink"].ToString();

			Solrizo.DravoLia.Business.LawreferBN refer=new LawreferBN(this.Page);

			Solrizo.DravoLia.Structure.LawreferDT referDT =new LawreferDT();
			referDT.title=title;
			referDT.content=content;
			// A blank name is replaced by a fixed default name.
			if(man!="")
				referDT.username=man;
			else
				referDT.username="网友";
			referDT.userlink=phone;
			// Both the ask date and the reply date are set to the current time at creation.
			referDT.askdate=DateTime.Now;
			referDT.replydate=DateTime.Now;
			referDT.param1="0";
			refer.Add(referDT);
			// The alert and the move to index.htm run in the browser after the response arrives.
			// The record is already saved by then.
			Response.Write("<script>alert('谢谢您的留言,我们会尽快为您答复!');window.location='index.htm';</script>");
		}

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
	}
}
