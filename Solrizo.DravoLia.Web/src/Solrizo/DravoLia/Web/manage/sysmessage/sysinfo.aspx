<%@ Page language="c#" Codebehind="sysinfo.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.sysmessage.sysinfo" validateRequest="false" %>
<%@ Register TagPrefix="ftb" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<title>发送系统消息给全体会员</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txtitle.value==""){alert("请输入标题!");f.txtitle.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>发送系统消息给全体会员</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>标题：</td><td><asp:TextBox id="txtitle" runat="server" Columns="50"></asp:TextBox></td></tr>
	<tr><td>内容：</td><td><ftb:FreeTextBox id="FreeTextBox1" runat="server" Columns="70" Rows="12"></ftb:FreeTextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="发 送"></asp:Button></td></tr>
</table>
</form>
</body>
</html>
