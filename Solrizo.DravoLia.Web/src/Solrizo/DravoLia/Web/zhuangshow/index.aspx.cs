/*
 * Shows one company's profile and a paged gallery of its entries, chosen by the sid query value.
 * When sid is present, Page_Load loads the profile fields and a member-type link, copies sid into
 * TextBox1, and on first load starts at the first page. The link buttons and the page drop-down
 * all go through paging, which moves CurrentPageIndex in view state and calls initdata. initdata
 * re-queries the rows for the sid in TextBox1, binds 12 rows per page, and refreshes the page
 * label, drop-down and button states.
 */
namespace Solrizo.DravoLia.Web.zhuangshow
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.Utils;
	using System.Data.SqlClient;
	/// <summary>
	///		Summary description for index.
	///	</summary>
	public class index : System.Web.UI.Page
	{
		#region "UI"
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Label lab_pageInfo;
		protected System.Web.UI.WebControls.LinkButton lbtn_first;
		protected System.Web.UI.WebControls.LinkButton lbtn_pre;
		protected System.Web.UI.WebControls.LinkButton lbtn_next;
		protected System.Web.UI.WebControls.LinkButton lbtn_last;
		protected System.Web.UI.WebControls.DropDownList drp_PageJumping;
		#endregion
		public string name="";
		public string zizhi="";
		public string address="";
		public string tel="";
		public string fax="";
		public string url="";
		public string email="";
		public string content="";
		public string membertype="";
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		/// <summary>
		/// Rebuilt by initdata on each bind and set to null right after, so it carries nothing
		/// between calls.
		/// </summary>
		protected System.Web.UI.WebControls.PagedDataSource pds;
		
		private void Page_Load(object sender, System.EventArgs e)
		{     
			if(Request["sid"]!=null)
			{
				string sid=Request["sid"].ToString();
				CompanyfdcBN comfbn=new CompanyfdcBN(this.Page);
				// Only the first returned row fills the profile fields; with no rows they stay
				// empty strings.
				comfbn.Queryparam2(sid);
				DataTable dt=comfbn.GetList();
				if(dt.Rows.Count>0)
				{
					name=dt.Rows[0]["name"].ToString();
					zizhi=dt.Rows[0]["zizhi"].ToString();
					address=dt.Rows[0]["address"].ToString();
					url=dt.Rows[0]["url"].ToString();
					email=dt.Rows[0]["email"].ToString();
					tel=dt.Rows[0]["tel"].ToString();
					content=dt.Rows[0]["content"].ToString();
					fax=dt.Rows[0]["fax"].ToString();
					content=StringUtils.ToHtml(content);
				}
				// initdata reads the sid back from this text box, so it must be set before the
				// first paging call below.
				TextBox1.Text=Request["sid"].ToString();
				int sidNumber;
				// A sid that isn't an integer leaves sidNumber at 0, so the query is built with
				// sid=0.
				int.TryParse(sid,out sidNumber);
				string sql="select * from membertype where typeid=(select type from membercompany where sid="+sidNumber.ToString()+")";
				dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
				if(dt.Rows.Count>0)
				{
					string hrefstr="<a href=/company/company.aspx?sid="+dt.Rows[0]["typeid"].ToString()+">";
					membertype=hrefstr+dt.Rows[0]["typename"].ToString()+"</a>";
				}
			}

			// Postbacks skip this, because the button or drop-down handler runs after Page_Load
			// and does its own paging.
			if(!this.Page.IsPostBack)
			{ 
				OnpageBtn_Command();			
			}
		
		}

		public void getInfo(string sid)
		{
			JiazhuangBN jzbn=new JiazhuangBN(this.Page);
			DataTable dt=jzbn.GetZhuang(sid);
			DataList1.DataSource=dt;
			// DataBind on the page evaluates every binding expression on it, not only those of
			// DataList1.
			this.Page.DataBind();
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
			this.lbtn_first.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_pre.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_next.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.lbtn_last.Command += new System.Web.UI.WebControls.CommandEventHandler(this.pageBtn_Command);
			this.drp_PageJumping.SelectedIndexChanged += new System.EventHandler(this.drp_PageJumping_SelectedIndexChanged);

		}
		#endregion

		#region "自定义函数"

		/// <summary>
		/// 把PagedDataSource中的数据绑定的DataList中
		/// </summary>
		public void initdata()
		{
			//获得当前的页索引
			int currentPageIndes=0;		
			// View state keeps the page index across postbacks; on the first bind it is seeded
			// with 0.
			if(this.ViewState["CurrentPageIndex"]!=null)
			{
				currentPageIndes=int.Parse(this.ViewState["CurrentPageIndex"].ToString());
			}
			else
			{
				//设置页索引的初始值
				this.ViewState["CurrentPageIndex"]=0;
			}
			
			//获得数据源
			DataView dv=getDataSource(this.TextBox1.Text).DefaultView;
			
			//初始化PagedDataSource对象,进行DataList的自定义翻页
			pds=new PagedDataSource();
			pds.DataSource=dv;
			pds.AllowPaging=true;//启动自定义翻页
			pds.PageSize=12;//设置每页的大小
			// With 30 rows and PageSize 12, PageCount is 3 and indexes 0 to 2 are valid; the label
			// then reads 30 records, page 1 of 3.
			pds.CurrentPageIndex=currentPageIndes;
			//绑定DataList
			this.DataList1.DataSource=pds;
			this.DataList1.DataBind();			
			//生成关于记录的说明,当前第X页/共X页同时有总的记录数,每页显示多少条记录
			this.lab_pageInfo.Text="每页12条/共"+dv.Count.ToString()+"条记录  当前第"+(pds.CurrentPageIndex+1).ToString() +"页/共"+pds.PageCount.ToString()+"页";
			// pageCount is kept so that the last button can jump to PageCount-1 on a later
			// postback.
			this.ViewState["pageCount"]=pds.PageCount;
			
			//释放资源
			if(pds!=null)
			{
				pds=null;
			}

			//绑定DropDownList
			bindList(this.drp_PageJumping,(int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]+1);
			
			//定义按钮状态
			enableBtn((int)this.ViewState["pageCount"],(int)this.ViewState["CurrentPageIndex"]);
			
		
		}

		
		/// <summary>
		/// Instance field, so it is empty again on every new request; OnpageBtn_Command only pages
		/// while it is still empty.
		/// </summary>
		string cmdStr="";
		
		#region "页码处理"
		private void OnpageBtn_Command()
		{
			if(cmdStr=="")
			{
				cmdStr="first";
				paging(cmdStr);
			}	
		}
		private void pageBtn_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			//判断是哪个按钮
			if(e.CommandName.Length==0)
			{
				cmdStr="first";
			}
			else
			{
				cmdStr=e.CommandName;
			}
			paging(cmdStr);
		}
		private void drp_PageJumping_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			pageJump(this.drp_PageJumping);
		}

		

		/// <summary>
		/// Only moves the index and rebinds. next and pre do no range check here; enableBtn
		/// disables them on the last and first pages. An unmatched name, such as the empty string
		/// from pageJump, keeps the index already set and just rebinds.
		/// </summary>
		private void paging(string cmdName)
		{
			//减1是因为PagedDataSource.CurrentPageIndex是从0开始的
			//PagedDataSource.PageCount是根据记录总数和每页显示的记录数得到的
			//判断哪个按钮被点击了
			switch(cmdName)
			{
					//点击了第一页
				case "first":
					//设置页索引
					this.ViewState["CurrentPageIndex"]=0;
					break;
					//点击了下一页
				case "next":
					this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]+1;
					break;
					//点击了前一页
				case "pre":
					this.ViewState["CurrentPageIndex"]=(int)this.ViewState["CurrentPageIndex"]-1;
					break;
					
				case "last":
				{
					// For PageCount 3 this sets index 2.
					this.ViewState["CurrentPageIndex"]=int.Parse(this.ViewState["pageCount"].ToString())-1;
					break;
				}
			}
			initdata();
		}

		

		/// <summary>
		/// With one page or none, all four buttons are off. On the first page only next and last
		/// are on, on the last page only first and pre, and in between all four.
		/// </summary>
		private void enableBtn(int pageCount,int currentPageIndex)
		{
			if(pageCount<=1)
			{
				btnTrueOrFalse(false,false,false,false);
			}
			else
			{
				if(currentPageIndex==0)
				{
					btnTrueOrFalse(false,true,false,true );
				}
				else
				{
					if(pageCount==currentPageIndex+1 )
					{
						btnTrueOrFalse(true,false,true,false );
					}
					else
					{
						btnTrueOrFalse(true,true,true,true );
					}
				}
			}
		}

		private void btnTrueOrFalse(bool first,bool next,bool pre,bool last)
		{
			this.lbtn_first.Enabled=first;
			this.lbtn_next.Enabled=next;
			this.lbtn_pre.Enabled=pre;
			this.lbtn_last.Enabled=last;
		}

		/// <summary>
		/// Rebuilds one item per page, with the 1-based number as both text and value. The caller
		/// passes index+1, so at index 1 the item "2" is selected.
		/// </summary>
		private void bindList(ListControl lctl,int  pageCount,int currentPageIndex)
		{
			//清除集合中原来的项
			lctl.Items.Clear();
			//绑定列表
			for(int i=1;i<=pageCount;i++)
			{
				string temp=i.ToString();
				lctl.Items.Add(new ListItem(temp,temp));
				if(lctl.Items[i-1].Text==currentPageIndex.ToString())
				{
					lctl.Items[i-1].Selected=true;	
				}
			}
		}

		private void pageJump(ListControl lctl)
		{
			// The drop-down value is 1-based, so item "3" sets index 2.
			this.ViewState["CurrentPageIndex"]=int.Parse(lctl.SelectedItem.Value)-1;
			

			//生成DataList
			paging("");
		}
		#endregion
		
		private DataTable getDataSource(string comsid)
		{
			DataTable sourceTable=null;
			int comsidNumber;
			int.TryParse(comsid,out comsidNumber);
			// A comsid that isn't an integer becomes 0. Each result row pairs an entry with one of
			// its pictures.
			string query="select distinct jiazhuang.sid,jiazhuang.name as jname,jiazhuangpic.name as pname,jiazhuangpic.sid as psid from jiazhuang inner join jiazhuangpic on\r\njiazhuang.sid=jiazhuangpic.jiazhsid and companysid="+comsidNumber.ToString()+"";
			
			try
			{
				sourceTable=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,query).Tables[0];
				
			}
			catch(Exception ex) 
			{
				// On a query failure the message is written into the response and null is
				// returned.
				Response.Write(ex.Message);
				return null;
			}
			return sourceTable;
		}
		#endregion
	}
}
