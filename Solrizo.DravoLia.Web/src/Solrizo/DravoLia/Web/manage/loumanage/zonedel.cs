namespace Solrizo.DravoLia.Web.manage.loumanage{using System;using System.Data;using System.Web;using System.Collections;using System.Text;using Solrizo.Common;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
/// <summary>
/// 区域信息删除.
/// </summary>
public class zonedel : BasePage
{
	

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
		this.Load += new System.EventHandler(this.Page_Load);

	}

	#endregion

	private void Page_Load(object sender, System.EventArgs e)
	{
		if(Request["sid"]!=null)
		{
			ZoneBN bn=new ZoneBN(Page);
			bn.Delete(Convert.ToInt32(Request["sid"].ToString()));
			Response.Write("<script>alert('删除成功!');window.location.href='zonelist.aspx';</script>");
		}
	}
}
}
