<%@ Page language="c#" Codebehind="list1.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.memmanage.list1" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>企业会员管理 - 房产开发商</title>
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
<h3>企业会员管理 - 房产开发商</h3>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="txCondition" runat="server" style="display:none"></asp:TextBox>
<p>状态：<asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True">
	<asp:ListItem Value="">全部</asp:ListItem>
	<asp:ListItem Value="0">无效</asp:ListItem>
	<asp:ListItem Value="1">有效</asp:ListItem>
	<asp:ListItem Value="2">停用</asp:ListItem>
</asp:DropDownList></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="username" HeaderText="用户名"></asp:BoundColumn>
		<asp:BoundColumn DataField="cname" HeaderText="公司名称"></asp:BoundColumn>
		<asp:BoundColumn DataField="phone" HeaderText="电话"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="注册日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
		<asp:BoundColumn DataField="state" HeaderText="状态"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button2" runat="server" Text="开通"></asp:Button>
<asp:Button id="Button3" runat="server" Text="停用"></asp:Button>
<asp:Button id="Button1" runat="server" Text="删除"></asp:Button></p>
</form>
</body>
</html>
