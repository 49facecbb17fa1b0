/*
 * Lets a user choose one page-index record from a drop-down and edit its content text. On the
 * first request the list is filled from PageindexBN.GetList, with the name column shown and the
 * sid column as each item's value. The first item's content is then loaded into the text area.
 * Changing the selection reloads the content for the new sid. Saving re-reads the selected record,
 * replaces only its content and passes it to Edit.
 */
namespace Solrizo.DravoLia.Web.manage.indexmanage{using System;using System.Drawing;using System.Web;using System.Collections;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.HtmlControls;using System.Text;using Solrizo.DravoLia.BaseClass; using Solrizo.DravoLia.Business; using Solrizo.DravoLia.Structure; public class pagelist:BasePage{protected System.Web.UI.WebControls.DropDownList DropDownList1;protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;private void Page_Load(object sender, System.EventArgs e){if(!Page.IsPostBack){PageindexBN pageindexBN=new PageindexBN(Page);System.Data.DataTable pgds=pageindexBN.GetList();DropDownList1.DataSource=pgds;DropDownList1.DataTextField="name";DropDownList1.DataValueField="sid";Page.DataBind();if(DropDownList1.Items.Count>0)GetIno(DropDownList1.Items[0].Value);}}
#region Web 窗体设计器生成的代码
/// <summary>
/// The Load, selection-change and save-click handlers are attached here, before base.OnInit, so
/// they are registered before the Load stage runs.
/// </summary>
override protected void OnInit(EventArgs e){
// CODEGEN：该调用是 ASP.NET Web 窗体设计器所必需的。
InitializeComponent();base.OnInit(e);}/// <summary>
/// 设计器支持所需的方法 - 不要使用代码编辑器修改
/// 此方法的内容。
/// </summary>
private void InitializeComponent()
{    
	this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
	this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
	this.Load += new System.EventHandler(this.Page_Load);

}
#endregion


/// <summary>
/// Overwrites the text area with the newly selected record's content, so unsaved edits in it are
/// lost.
/// </summary>
private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
{GetIno(DropDownList1.SelectedValue);
}
/// <summary>
/// The sid goes through Convert.ToInt32, so a non-numeric value throws a FormatException. The save
/// handler re-reads the record first, so every field other than content keeps its stored value.
/// </summary>
public void GetIno(string sid)
{PageindexBN pageindexBN=new PageindexBN(Page);PageindexDT pageindexDT=pageindexBN.Get(Convert.ToInt32(sid));txcontent.Value=pageindexDT.content;}private void Submit1_ServerClick(object sender, System.EventArgs e){PageindexBN pageindexBN=new PageindexBN(Page);PageindexDT pageindexDT=pageindexBN.Get(Convert.ToInt32(DropDownList1.SelectedValue));pageindexDT.content=txcontent.Value;pageindexBN.Edit(pageindexDT);CommonDialog.Show("保存成功!");}}}
