/*
 * Shows one showroom record. When sid is in the request, Page_Load keeps it in Hidden1 and loads
 * the record into the public name, type and content fields, which stay empty when no sid is given.
 * The picture button redirects to picmanage.aspx with the sid held in Hidden1.
 */
namespace Solrizo.DravoLia.Web.manage.zhuangmanage
{
	public class laydetail : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.WebControls.Button bnPic;
	    //装修公司样板间中主要内容
		public string name="";
		public string content="";
		public string type="";
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//当sid参数不为空时显示指定的样板间内容
			if(Request["sid"]!=null)
			{
				Hidden1.Value = Request["sid"].ToString();
				Solrizo.DravoLia.Business.JiazhuangBN fdcObj = new Solrizo.DravoLia.Business.JiazhuangBN(this);
				Solrizo.DravoLia.Structure.JiazhuangDT fdcDT = fdcObj.Get(System.Convert.ToInt32(Hidden1.Value));
			    name = fdcDT.name;
				type = fdcDT.type;
				// Only content passes through StringUtils.ToHtml; name and type are used as
				// stored.
				content = Solrizo.Utils.StringUtils.ToHtml(fdcDT.content);
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
			//代码生成局部编码
			this.Code = "001004";
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnPic.Click += new System.EventHandler(this.bnPic_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void bnPic_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("picmanage.aspx?sid="+Hidden1.Value+"");
		}
	}
}
