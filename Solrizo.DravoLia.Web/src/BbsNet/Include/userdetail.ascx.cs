/*
 * Shows one user's profile. On first load it takes the name request value, looks that user up in
 * bbsuser, and copies the profile columns into public string fields for the markup. The button
 * sends the visitor to the message page with that name.
 */
namespace BbsNet.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		userdetail 的摘要说明。
	/// </summary>
	public class userdetail : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		public BbsBN.AboutUser mainboard = new BbsBN.AboutUser();
		public string username="";							//个人资料状态
		public string sex="";							//个人资料状态
		public string email="";							//个人资料状态
		public string homepage="";							//个人资料状态
		public string qq="";							//个人资料状态
		public string pimage="";							//个人资料状态
		public string userdesign="";							//个人资料状态
		protected System.Web.UI.WebControls.TextBox TextBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// On a postback the profile fields keep their empty defaults, but Button1_Click
			// redirects away anyway.
			if(!this.Page.IsPostBack)
			{ 
				// Request[] searches the query string, form, cookies and server variables. If name
				// is absent, ToString on null throws.
				TextBox1.Text=Request["name"].ToString();

				DataSet ds = new DataSet();
				ds = mainboard.UserDetUpdate(TextBox1.Text,"bbsuser");
				// Columns 1 and 4 to 7 are read by position, so the column order of the returned
				// table must not change. Image and sex are read by column name instead.
				username = ds.Tables["bbsuser"].Rows[0][1].ToString();
				email = ds.Tables["bbsuser"].Rows[0][4].ToString();
				qq = ds.Tables["bbsuser"].Rows[0][5].ToString();
				homepage = ds.Tables["bbsuser"].Rows[0][6].ToString();
				userdesign = ds.Tables["bbsuser"].Rows[0][7].ToString();
				
				pimage =ds.Tables["bbsuser"].Rows[0]["UserImages"].ToString();
				sex =ds.Tables["bbsuser"].Rows[0]["UserMale"].ToString();
			}
		}
		#region Web 界面设计器生成的代码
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// TextBox1 keeps its value across the postback through view state, so the redirect
			// uses the loaded name unless it was edited.
			Response.Redirect("infosend.aspx?name="+TextBox1.Text+"");
		}
	}
}
