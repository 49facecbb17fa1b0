/*
 * Sets two on/off flags on a record picked by the sid query value. On the first request the sid is
 * copied into TextBox1, and each checkbox whose stored flag is 1 is ticked. The save click reloads
 * the record by the sid kept in TextBox1. It writes 1 or 0 from each checkbox, saves through Edit
 * and sends a script that alerts and moves to loulist.aspx.
 */
namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Drawing;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.Common;using Solrizo.DravoLia.BaseClass; using Solrizo.DravoLia.Business; using Solrizo.DravoLia.Structure;

/// <summary>
/// 编辑楼盘信息.
/// </summary>
public class loumod : BasePage
{
	protected System.Web.UI.WebControls.CheckBox cbcommend;
	protected System.Web.UI.WebControls.CheckBox cblogo;
	/// <summary>
	/// Carries the record's sid from the first request to the save postback.
	/// </summary>
	protected System.Web.UI.WebControls.TextBox TextBox1;
	protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

#region Web 窗体设计器生成的代码
	override protected void OnInit(EventArgs e)
	{
		//CODEGEN：该调用是 ASP.NET Web 窗体设计器所必需的。
		InitializeComponent();
		base.OnInit(e);
	}
	/// <summary>
	/// 设计器支持所需的方法 - 不要使用代码编辑器修改
	/// 此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{    
		this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
		this.Load += new System.EventHandler(this.Page_Load);

	}
	#endregion

	private void Page_Load(object sender, System.EventArgs e)
	{
		//在此处放置用户代码以初始化页面
		if(!Page.IsPostBack)
		{
			if(Request["sid"]!=null)
			{
				TextBox1.Text=Request["sid"].ToString();
				LoupanBN laundryputawayBN = new LoupanBN(Page);
				LoupanDT laundryputawayDT=laundryputawayBN.Get(Convert.ToInt32(TextBox1.Text));
				// Only the value 1 ticks the box; any other stored value leaves it unticked.
				if(laundryputawayDT.iscommend.Equals(1))
					this.cbcommend.Checked=true;

				if(laundryputawayDT.islogoad.Equals(1))
					this.cblogo.Checked=true;
			}

		}
	}

	/// <summary>
	/// If the page was opened without sid, TextBox1 is empty and Convert.ToInt32 throws a
	/// FormatException.
	/// </summary>
	private void Button1_ServerClick(object sender, System.EventArgs e)
	{
		LoupanBN pubBN=new LoupanBN(Page);
		LoupanDT pubDT=pubBN.Get(Convert.ToInt32(TextBox1.Text));
		if(this.cbcommend.Checked)
			pubDT.iscommend=1;
		else
			pubDT.iscommend=0;
		if(this.cblogo.Checked)
			pubDT.islogoad=1;
		else
			pubDT.islogoad=0;
		// The script below is written whatever Edit returns.
		pubBN.Edit(pubDT);
		Response.Write("<script>alert('设置成功');window.location='loulist.aspx';</script>");
	}
}
}
