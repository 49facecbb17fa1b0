<%@ Page language="c#" Codebehind="typelist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.typelist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>新闻类别</title>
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
<h3>新闻类别</h3>
<p><a href="typeadd.aspx">添加类别</a></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="typename" HeaderText="类别名称"></asp:BoundColumn>
		<asp:BoundColumn DataField="typeparent" HeaderText="上级类别"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="typeadd.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="typedel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button1" runat="server" Text="删除"></asp:Button></p>
</form>
</body>
</html>
