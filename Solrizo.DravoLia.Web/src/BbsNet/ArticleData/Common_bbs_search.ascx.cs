/*
 * Search form for forum articles. Page_Load requires a login cookie on every request. On first
 * load it fills the board list with an "all forums" entry, the year list with "all dates" plus the
 * current and two previous years, and Enter-key handlers. Button1_Click requires a title or an
 * author. It then redirects to result.aspx with the board, type, title, author and year in the
 * query string, which the results control reads back.
 */
using System;
using System.Data;
using BbsBN;

namespace BbsNet.ArticleData {
	/// <summary>
	///		bbs_search 的摘要说明。
	/// </summary>
	public class bbs_search : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.TextBox author;
		protected System.Web.UI.WebControls.DropDownList dateyear;
		protected System.Web.UI.WebControls.DropDownList board;
		protected System.Web.UI.WebControls.DropDownList type;

		private MainTable  MainType=new MainTable();
		DataSet dsMain = new DataSet();

		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(Request.Cookies ["jusername"] == null) {					
				Response.Redirect("login.aspx");
			}
			if(!Page.IsPostBack) {
				//初始化论坛ForumList
				this.DataBindChannel();
				// Each year is inserted at index i, giving the current year Y at 0, then Y-1 and
				// Y-2, with the bare number as value.
				for(int i=0;i<3;i++) {
					dateyear.Items.Insert(i, Convert.ToInt32(DateTime.Now.ToString("yyyy"))-i + "年");
					dateyear.Items[i].Value=Convert.ToInt32(DateTime.Now.ToString("yyyy"))-i +"";
				}
				// Inserted after the loop, so "all dates" with value "0" becomes item 0 and the
				// years move to items 1 through 3.
				dateyear.Items.Insert(0,"—所有日期—");
				dateyear.Items[0].Value="0";
				title.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Bbs_search1_Button1.click();return false;}";
				author.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Bbs_search1_Button1.click();return false;}";
			}
			
		}
		//初始化论坛ForumList
		public void DataBindChannel() {
			DataSet ds=new DataSet();
			ds=MainType.MainType("bbsforum");
			// Column ToString returns the column name, so this binds text to "MainTitle" and value
			// to "MainId".
			board.DataTextField=ds.Tables["bbsforum"].Columns["MainTitle"].ToString();
			board.DataValueField=ds.Tables["bbsforum"].Columns["MainId"].ToString();		
			board.DataSource=ds.Tables["bbsforum"].DefaultView;
			board.DataBind();
			// Value "0" marks "all forums"; the results control passes it on as board id 0.
			board.Items.Insert(0,"——搜索所有论坛——");	
			board.Items[0].Value="0";			
		}



		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e){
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
		private void InitializeComponent(){    
			this.board.SelectedIndexChanged += new System.EventHandler(this.ForumList_SelectedIndexChanged);
			dateyear.SelectedIndexChanged+=new System.EventHandler(this.dateyear_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ForumList_SelectedIndexChanged(object sender, System.EventArgs e){}
		private void dateyear_SelectedIndexChanged(object sender, System.EventArgs e){}
		private void Button1_Click(object sender, System.EventArgs e){
			// When both boxes are empty after trimming, an alert goes back and Response.End stops
			// before the redirect.
			if((title.Text.Trim().Length==0) && (author.Text.Trim().Length==0)) {
				Response.Write("<script>alert('请输入搜索关键字或者作者名称！');history.back();</script>");
				Response.End();
			}
			// Values are placed into the URL unencoded; the results control applies UrlDecode to
			// title and author.
			Response.Redirect("result.aspx?borderid="+board.SelectedValue.Trim()+"&type="+type.SelectedValue.Trim()+"&title="+title.Text.Trim()+"&author="+author.Text.Trim()+"&dateyear="+dateyear.SelectedValue.Trim()+"");
		}
	}
}
