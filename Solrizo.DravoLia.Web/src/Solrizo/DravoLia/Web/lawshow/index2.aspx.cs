/*
 * Shows a question form and, on the first request only, binds DataGrid1 to the ten entries
 * returned by LawreferBN.GetTopList(10). On a postback from Button1, Button1_Click copies the form
 * fields into a new LawreferDT, stores it, shows a thanks dialog and clears the inputs. The client
 * function CheckFeedback runs before that postback and can cancel it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.lawshow
{
	public class index2 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtitle;
		protected System.Web.UI.WebControls.TextBox txman;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.WebControls.TextBox txlink;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This is added on every load so the rendered button always carries it. A false return
			// from CheckFeedback stops the form submit, and Button1_Click never runs.
			Button1.Attributes.Add("onclick","return CheckFeedback();");
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack)
			{
				Solrizo.DravoLia.Business.LawreferBN refer=new LawreferBN(this.Page);
				DataTable dt=refer.GetTopList(10);
				DataGrid1.DataSource = dt;
				// Page.DataBind binds every control on the page, not only DataGrid1.
				Page.DataBind();
			}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Title and content are both required. If either is empty the handler returns silently
			// and nothing is saved or shown.
			if(txtitle.Text=="" || txcontent.Value=="")return;
			Solrizo.DravoLia.Business.LawreferBN refer=new LawreferBN(this.Page);
			Solrizo.DravoLia.Structure.LawreferDT referDT =new LawreferDT();
			referDT.title=txtitle.Text;
			referDT.content=txcontent.Value;
			// A blank name is replaced by a fixed default name.
			if(txman.Text!="")
				referDT.username=txman.Text;
			else
				referDT.username="网友";
			referDT.userlink=txlink.Text;
			// Both the ask date and the reply date are set to the current time when the entry is
			// created.
			referDT.askdate=DateTime.Now;
			referDT.replydate=System.DateTime.Now;
			referDT.param1="0";
			refer.Add(referDT);
			CommonDialog.Show("谢谢!");
			// The chained assignment clears all four inputs after the save, so the next render
			// shows an empty form.
			txtitle.Text=txcontent.Value=txman.Text=txlink.Text="";
		}
	}
}
