<%@ Page language="c#" Codebehind="loumod.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.loumanage.loumod" %>
<html>
<head>
<title>修改楼盘</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改楼盘</h3>
<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox>
<p><asp:CheckBox id="cbcommend" runat="server" Text="推荐楼盘"></asp:CheckBox></p>
<p><asp:CheckBox id="cblogo" runat="server" Text="标志广告"></asp:CheckBox></p>
<p><input type="submit" id="Button1" runat="server" value="保 存"> <a href="loulist.aspx">返回楼盘列表</a></p>
</form>
</body>
</html>
