/*
 * Edits an existing jiazhuang record. The first load fills the type list from the jiazhuangtype
 * table; when a sid is given, it loads that record into the form and keeps its sid in hidSid. Save
 * reads hidSid back, redirects to laylist.aspx if the record belongs to another company, and
 * otherwise writes the form values. A second button opens picmanage.aspx for the same sid.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;


		

	/// <summary>
	///		laymod 的摘要说明。
	/// </summary>
	public class laymod : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlType;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputText txName;
		protected System.Web.UI.HtmlControls.HtmlTextArea txContent;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.WebControls.Button bnPic;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSid;

		

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so Hidden1 always carries the session's
			// company ID.
			this.Hidden1.Value = Session["Company.ID"].ToString();

			if(!this.Page.IsPostBack)
			{
				string strSql="select * from jiazhuangtype";
				DataTable dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,strSql).Tables[0];
				
				dlType.DataSource=dt;
				dlType.DataTextField="typename";
				dlType.DataValueField="sid";
				// Binds the whole page, which fills dlType; this must happen before SelectedValue
				// is set below, so the matching item exists.
				this.DataBind();

				if(Request["sid"]!=null)
				{
					this.hidSid.Value=Request["sid"].ToString();

					JiazhuangBN zuBN = new JiazhuangBN(this.Page);
					JiazhuangDT zuDT = zuBN.Get(Convert.ToInt32(this.hidSid.Value));

					this.txName.Value=zuDT.name;
					this.dlType.SelectedValue=zuDT.type;
					this.txContent.Value=zuDT.content;
				}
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.bnPic.Click += new System.EventHandler(this.bnPic_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{

			JiazhuangBN zbn=new JiazhuangBN(this.Page);
			// hidSid survives the postback, so it names the record loaded on first view.
			JiazhuangDT zds=zbn.Get(Convert.ToInt32(this.hidSid.Value));
			if(zds.companysid!=Convert.ToInt32(Session["Company.ID"]))
			{
				Response.Redirect("laylist.aspx");
				return;
			}
			zds.name=this.txName.Value;
			zds.type=this.dlType.SelectedValue;
			zds.content=this.txContent.Value;
			// regdate is overwritten with the time of each edit.
			zds.regdate=DateTime.Now;
            zbn.Edit(zds);
            
			CommonDialog.Show("信息修改成功!");
		}

		private void bnPic_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("picmanage.aspx?sid="+this.hidSid.Value+"");
		}
	}
}
