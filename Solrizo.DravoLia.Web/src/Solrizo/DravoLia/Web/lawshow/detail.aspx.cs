/*
 * Fills the page's display strings on first load only. It fetches one record by the sid query
 * value, HTML-encodes or converts its fields into public strings the markup reads, and builds a
 * list of news links for type id 15.
 */
namespace Solrizo.DravoLia.Web.lawshow
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.Utils;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.BaseClass;

	/// <summary>
	///		detail 的摘要说明。
	/// </summary>
	public class detail : System.Web.UI.Page
	{ public string title="";
		public string content="";
		public string askdate="";
		public string username="";
		public string userlink="";
		/// <summary>
		/// The markup reads these public fields; on postback they stay empty, since Page_Load fills
		/// them only on first request.
		/// </summary>
		public string reply="";
		public string jiaoyi="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				// A missing sid converts to 0; a non-numeric one throws FormatException.
				int sid=Convert.ToInt32(Request["sid"]);
				LawreferBN bn=new LawreferBN(this);
                LawreferDT dt=bn.Get(sid);
				title=HttpUtility.HtmlEncode(dt.title);
				content=StringUtils.ToHtml(dt.content);
				askdate=dt.askdate.ToString();
				username=HttpUtility.HtmlEncode(dt.username);
				userlink =HttpUtility.HtmlEncode(dt.userlink) ;
				reply=StringUtils.ToHtml(dt.reply);
				string linktext="";
				NewsBN nbn=new NewsBN(this);
				nbn.Querytypeid(15);
				DataTable dtable=nbn.GetTopList(10);
				for(int i=0;i<dtable.Rows.Count;i++)
				{
					// Each row becomes a bullet-prefixed link, relative to the parent folder, that
					// opens in a new window.
					linktext=linktext+"·<a href=../"+dtable.Rows[i]["filename"].ToString()+"  target=_blank>";
					string t=dtable.Rows[i]["title"].ToString();
					// Long titles are cut, so a 20-character title keeps only its first 14
					// characters.
					if(t.Length>14) 
						t=t.Substring(0,14);
					linktext=linktext+t+"</a><br>";
				}
				jiaoyi=linktext;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
