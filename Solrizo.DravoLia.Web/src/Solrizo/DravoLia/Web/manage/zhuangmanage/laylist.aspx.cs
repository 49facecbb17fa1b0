/*
 * Pages through the showroom list in a grid and carries request parameters across post backs. On
 * first load the parameters are unpacked and packed into txtParamstr, and a pageno value picks the
 * start page. On post back they are unpacked from that text box instead. Every bind reloads the
 * data, saves the one-based page as pageno and repacks.
 */
namespace Solrizo.DravoLia.Web.manage.zhuangmanage
{
	public class laylist : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtParamstr;
		protected Solrizo.Common.DataGridTable dgdList;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)  //第一次加载页面
			{
				//提取协议数据
				ParamValue = UnPack();
				//把参数装载入txtParamstr文本框中
				txtParamstr.Text = base.PackPart(ParamValue);
			
				string sValue;
				sValue = GetValue("pageno");
				if(sValue!=null)
				{
					//设置当前页
					dgdList.CurrentPageIndex = System.Convert.ToInt32(sValue)-1;
				}
				//绑定列表框
				dgdList.DataBind();
			}
			else	//不是第一次加载页面
			{
				//提取协议数据
				ParamValue = UnPackPart(txtParamstr.Text);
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
			this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
			this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void dgdList_DataBinding(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.JiazhuangBN fdcObj = new Solrizo.DravoLia.Business.JiazhuangBN(this);
			System.Data.DataTable fdcTable;
			fdcTable = fdcObj.GetJiazhuang();
			Solrizo.Common.CommonBasePage.SetPage(this.dgdList,fdcTable);
			// The index plus one is stored, so index 2 is saved as pageno 3 and matches the read
			// on first load.
			this.AddValue("pageno",System.Convert.ToString(dgdList.CurrentPageIndex+1));
			txtParamstr.Text = base.PackPart(ParamValue);//每次绑定数据都将协议数据打包回去
		}

		private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgdList.CurrentPageIndex = e.NewPageIndex;
			// Rebinding triggers dgdList_DataBinding, which reloads the rows and repacks the new
			// page number.
			dgdList.DataBind();
		}
	}
}
