/*
 * Builds the breadcrumb data for a forum board. It reads the site name from the first base-info
 * row, loads the board named by the id query value, and then loads that board's parent board. Both
 * titles and links reach the markup through the labels and public fields.
 */
namespace BbsNet.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		infobar 的摘要说明。
	/// </summary>
	public class infobar : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label pMainBoard;
		protected System.Web.UI.WebControls.Label MainBoardText;
		public int id;
		public string MainBoardDetLink;						//论坛大版板连接
		public string pMainBoardLink;						//论坛一级版块连接

		public string WebTitle="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			BbsBN.BbsbaseinfoBN aa=new BbsBN.BbsbaseinfoBN();//添加对象类
			DataTable dt=aa.BaseinfoList("bbsbaseinfo").Tables[0];
			WebTitle=dt.Rows[0]["name"].ToString();
			DataSet ds = new DataSet();
			BbsBN.MainTable mb = new BbsBN.MainTable();
			// Convert.ToInt32 turns a missing id into 0 and throws on non-numeric text.
			id=Convert.ToInt32(Request.QueryString["id"]);
			ds = mb.MainBoardDet("bbsforum" ,id);
			MainBoardDetLink = ds.Tables["bbsforum"].Rows[0][0].ToString();
			MainBoardText.Text = ds.Tables["bbsforum"].Rows[0][1].ToString();
			// Column 3 of the board row holds the parent board id. It is passed back into the same
			// MainBoardDet lookup to get the parent's MainTitle and MainId.
			string paid=ds.Tables["bbsforum"].Rows[0][3].ToString();
			//绑定parent
			BbsBN.MainTable mb1 = new BbsBN.MainTable();
			DataTable dt1 = mb1.MainBoardDet("bbsforum" ,Convert.ToInt32(paid)).Tables[0];
			pMainBoard.Text = dt1.Rows[0]["MainTitle"].ToString();
			pMainBoardLink = dt1.Rows[0]["MainId"].ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
