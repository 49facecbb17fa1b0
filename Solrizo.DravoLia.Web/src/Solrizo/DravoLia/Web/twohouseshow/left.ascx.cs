/*
 * Runs one SQL query on every load of the control, selecting the companyfdc rows whose param2
 * matches the sid of a membercompany with type 2 and state 1. The result is exposed to the
 * control's markup as dtx.
 */
namespace Solrizo.DravoLia.Web.twohouseshow 
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.BaseClass;
	/// <summary>
	///		left 的摘要说明。
	/// </summary>
	public class left : System.Web.UI.UserControl
	{
		/// <summary>
		/// Starts as an empty table, so the markup sees no rows until Page_Load replaces it.
		/// </summary>
		public DataTable dtx=new DataTable();	

		private void Page_Load(object sender, System.EventArgs e)
		{
            string strsql="";
            strsql="select * from companyfdc where param2 in (select sid from membercompany where type=2 and state=1)";

			// Only the first result set of the dataset is kept.
			DataTable dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,strsql).Tables[0];
			dtx=dt;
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
