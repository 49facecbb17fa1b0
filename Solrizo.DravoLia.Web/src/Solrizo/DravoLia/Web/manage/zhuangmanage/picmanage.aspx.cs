/*
 * Lists the pictures of one showroom. A sid from the request is kept in hidSid. On first load
 * only, ShowImage reads the pictures whose jiazhsid equals that id and binds them to the DataList.
 */
namespace Solrizo.DravoLia.Web.manage.zhuangmanage
{
	public class picmanage : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.WebControls.DataList dlHuxing;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request["sid"]!=null)
				hidSid.Value = Request["sid"].ToString();
			//判断是否处于刷新内容状态，如是则不执行
			if(!this.Page.IsPostBack)
			{
				ShowImage();
			}
		}
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSid;
		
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		public void ShowImage()
		{
			Solrizo.DravoLia.Business.JiazhuangpicBN fdcObj = new Solrizo.DravoLia.Business.JiazhuangpicBN(this);
			int jiazhsid;
			// TryParse leaves jiazhsid at zero when hidSid is empty or not a number, so the filter
			// then becomes jiazhsid=0.
			int.TryParse(hidSid.Value, out jiazhsid);
			fdcObj.Filter = " jiazhsid="+jiazhsid+" ";
			System.Data.DataTable fdcTable = fdcObj.GetList();
			//下面的代码使用DataList完成图片显示
			dlHuxing.DataSource = fdcTable;
			this.DataBind();
		}
	}
}
