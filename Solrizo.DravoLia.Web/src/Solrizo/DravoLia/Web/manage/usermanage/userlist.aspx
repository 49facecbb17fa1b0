<%@ Page language="c#" Codebehind="userlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.usermanage.userlist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>管理员列表</title>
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
<h3>管理员列表</h3>
<p><a href="useradd.aspx">添加管理员</a></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="username" HeaderText="用户名"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="添加日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="useredit.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="权限" DataNavigateUrlField="sid" DataNavigateUrlFormatString="userpermit.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="userdel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button1" runat="server" Text="删除"></asp:Button></p>
</form>
</body>
</html>
