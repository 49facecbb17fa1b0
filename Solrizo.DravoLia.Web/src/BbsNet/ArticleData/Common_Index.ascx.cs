/*
 * Lists the forum boards in a grid on every load. Page_Load fetches the "bbsforum" table through
 * MainTable and binds it. getModerator and getimages are helpers for the grid's markup: one turns
 * a comma-separated moderator list into user links, the other builds a board image path.
 */
using System;
using System.Data;
using BbsBN;
using System.Text;

namespace BbsNet.ArticleData {
	/// <summary>
	///		Index 的摘要说明。
	/// </summary>
	public class Index : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.DataGrid DataGrid;

		private MainTable  MainType=new MainTable();
		private MainTable  pMainType=new MainTable();
		DataSet dsMain = new DataSet();

		public UbbReplaceA  ArticleUbb = new UbbReplaceA();

		/// <summary>
		/// Example: "amy,bob" gives two links, each followed by a space; an empty string gives the
		/// "no moderator" text instead.
		/// </summary>
		protected string getModerator(string strModerators) {
			StringBuilder sb = new StringBuilder();
			if (strModerators != ""){
				string [] strs = strModerators.Split(',');
				foreach(string a in strs) {
					sb.Append("<a href=\"userinfo.aspx?name=");
					sb.Append(a);
					sb.Append("\" target=\"_blank\">");
					sb.Append(a);
					sb.Append("</a> ");
				}
			} else {
				sb.Append("暂无版主");
			}
			return sb.ToString();
		}
		/// <summary>
		/// Example: "7" gives "../JianImages/BBSMainType/7_1.jpg".
		/// </summary>
		protected string getimages(string strimages) {
			return "../JianImages/BBSMainType/"+strimages+"_1.jpg";
		}
		/// <summary>
		/// There is no postback check, so the grid is refetched and rebound on every request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e) {
			dsMain=MainType.MainType("bbsforum");
			DataGrid.DataSource=dsMain.Tables["bbsforum"];
			DataGrid.DataBind();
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
			this.DataGrid.SelectedIndexChanged += new System.EventHandler(this.DataGrid_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}
	}
}
