<%@ Page language="c#" Codebehind="loginp.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.member.loginp" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="uc1" TagName="loginp" Src="include/loginp.ascx" %>
<html>
<head>
<title>个人会员登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top"><uc1:loginp id="Loginp1" runat="server"></uc1:loginp></td>
</tr>
</table>
</form>
</body>
</html>
