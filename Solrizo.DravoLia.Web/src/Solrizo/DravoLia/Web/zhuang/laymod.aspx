<%@ Page language="c#" Codebehind="laymod.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuang.laymod" %>
<html>
<head>
<title>修改装修案例</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>修改装修案例</h3>
		<input type="hidden" id="Hidden1" runat="server"><input type="hidden" id="hidSid" runat="server">
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>案例名称：</td><td><input type="text" id="txName" runat="server" size="30"></td></tr>
			<tr><td>房间类型：</td><td><asp:DropDownList id="dlType" runat="server"></asp:DropDownList></td></tr>
			<tr><td>案例介绍：</td><td><textarea id="txContent" runat="server" cols="50" rows="10"></textarea></td></tr>
			<tr><td></td><td><asp:Button id="Button1" runat="server" Text="提 交"></asp:Button> <asp:Button id="bnPic" runat="server" Text="上传图片"></asp:Button></td></tr>
		</table>
</form>
</body>
</html>
