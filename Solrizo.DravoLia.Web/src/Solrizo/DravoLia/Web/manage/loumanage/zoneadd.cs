namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Data;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.DravoLia.Business; using Solrizo.DravoLia.Structure;

/// <summary>
/// 区域信息录入.
/// </summary>
public class zoneadd:Solrizo.DravoLia.BaseClass.BasePage
{
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.TextBox txSid;
	protected System.Web.UI.WebControls.TextBox txName;

#region Web Form Designer generated code

	override protected void OnInit(System.EventArgs e)
	{
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		InitializeComponent();
		base.OnInit(e);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{    
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
		this.Load += new System.EventHandler(this.Page_Load);

	}

	private void Page_Load(object sender, System.EventArgs e)
	{
		if(!Page.IsPostBack)
		{
			if(Request["sid"]!=null)//edit
			{
				txSid.Text=Request["sid"].ToString();
				InitInfo(Convert.ToInt32(txSid.Text));
			}//add
			
		}
	}

	#endregion

	public void InitInfo(int sid)
	{
		ZoneBN bn=new ZoneBN(Page);
		ZoneDT dt=bn.Get(sid);
		this.txName.Text=dt.zonename;
	}

	private void Button1_Click(object sender, System.EventArgs e)
	{
		if(txSid.Text=="")//插入记录
		{
			ZoneBN bn=new ZoneBN(Page);
			ZoneDT dt=new ZoneDT();
			dt.zonename=txName.Text;
			
			if(bn.Add(dt))
				Response.Write("<script>alert('信息维护成功!');window.location='zonelist.aspx';</script>");
		}
		else//更新记录
		{
			ZoneBN bn=new ZoneBN(Page);
			ZoneDT dt=bn.Get(Convert.ToInt32(txSid.Text));
			dt.zonename=txName.Text;
			
			if(bn.Edit(dt))
				Response.Write("<script>alert('信息维护成功!');window.location='zonelist.aspx';</script>");
		}
	}



}
}
