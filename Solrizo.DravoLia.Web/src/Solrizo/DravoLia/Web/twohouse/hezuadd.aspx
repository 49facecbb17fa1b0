<%@ Page language="c#" Codebehind="hezuadd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.hezuadd" %>
<%@ Register TagPrefix="uc1" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>发布合租信息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txxing.value==""){alert("请输入姓!");f.txxing.focus();return false;}
	if(f.txcontent.value==""){alert("请输入合租说明!");f.txcontent.focus();return false;}
	if(f.txage.value!="" && isNaN(f.txage.value)){alert("年龄必须是数字!");f.txage.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:top id="Top1" runat="server"></uc1:top>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>发布合租信息</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
			<tr><td>姓：</td><td><input type="text" id="txxing" runat="server" size="5"> <asp:DropDownList id="dlsex" runat="server"><asp:ListItem Value="男">先生</asp:ListItem><asp:ListItem Value="女">女士</asp:ListItem></asp:DropDownList></td></tr>
			<tr><td>年龄：</td><td><input type="text" id="txage" runat="server" size="5"></td></tr>
			<tr><td>类型：</td><td><asp:RadioButtonList id="rltype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="有房" Selected="True">有房</asp:ListItem><asp:ListItem Value="无房">无房</asp:ListItem></asp:RadioButtonList></td></tr>
			<tr><td>地址：</td><td><input type="text" id="txaddress" runat="server" size="50"></td></tr>
			<tr><td>合租说明：</td><td><textarea id="txcontent" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>联系电话：</td><td><input type="text" id="txtel" runat="server" size="20"></td></tr>
			<tr><td>手机：</td><td><input type="text" id="txmobile" runat="server" size="20"></td></tr>
			<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" size="30"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="提 交"></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
