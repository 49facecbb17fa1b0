<%@ Page language="c#" Codebehind="newlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.newlist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>新闻列表</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function deleteit(form)
{
	var n=0;
	for(var i=0;i<form.elements.length;i++)
		if(form.elements[i].type=="checkbox" && form.elements[i].checked) n++;
	if(n==0){alert("请选择要删除的记录!");return false;}
	return confirm("确定要删除选中的记录吗?");
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>新闻列表</h3>
<p><a href="addnew.aspx">发布新闻</a></p>
<p>类别：<asp:DropDownList id="DropDownList1" runat="server"></asp:DropDownList>
<asp:Button id="bntype" runat="server" Text="查 看"></asp:Button>
<asp:TextBox id="txFilter" runat="server" style="display:none"></asp:TextBox></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="title" HeaderText="标题"></asp:BoundColumn>
		<asp:BoundColumn DataField="typeid" HeaderText="类别编号"></asp:BoundColumn>
		<asp:BoundColumn DataField="istop" HeaderText="头条"></asp:BoundColumn>
		<asp:BoundColumn DataField="pubdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="查看" DataNavigateUrlField="filename" DataNavigateUrlFormatString="/{0}" Target="_blank"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="newmod.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="newdel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button1" runat="server" Text="删除"></asp:Button></p>
</form>
</body>
</html>
