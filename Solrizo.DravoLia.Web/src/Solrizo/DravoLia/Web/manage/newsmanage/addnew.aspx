<%@ Page language="c#" Codebehind="addnew.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.addnew" validateRequest="false" %>
<%@ Register TagPrefix="ftb" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<title>发布新闻</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>发布新闻</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>类别：</td><td><asp:DropDownList id="selType" runat="server"></asp:DropDownList></td></tr>
	<tr><td>模板：</td><td><asp:DropDownList id="selMoban" runat="server"></asp:DropDownList></td></tr>
	<tr><td>标题：</td><td><input type="text" id="txTitle" runat="server" size="60"></td></tr>
	<tr><td>来源：</td><td><input type="text" id="txDerivation" runat="server" size="30"></td></tr>
	<tr><td></td><td><asp:CheckBox id="CheckBox1" runat="server" Text="头条新闻"></asp:CheckBox></td></tr>
	<tr><td>图片(jpg, gif)：</td><td><input type="file" id="File1" runat="server"> <asp:Button id="bnUpload" runat="server" Text="上传图片"></asp:Button>
		<asp:TextBox id="txFile" runat="server" Columns="50"></asp:TextBox></td></tr>
	<tr><td>内容：</td><td><ftb:FreeTextBox id="FreeTextBox1" runat="server" Columns="80" Rows="16"></ftb:FreeTextBox></td></tr>
	<tr><td></td><td><input type="submit" id="Button1" runat="server" value="发 布"></td></tr>
</table>
<p><a href="newlist.aspx">返回新闻列表</a></p>
</form>
</body>
</html>
