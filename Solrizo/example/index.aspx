<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.Example.index" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>Solrizo 控件示例</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<cc1:Form id="Form1" method="post" runat="server">
<h3>Solrizo 控件示例</h3>
<p>选中的菜单项：<asp:Label id="lblSelected" runat="server"></asp:Label></p>
<cc1:WebMenu id="Menu1" runat="server" MenuStyle="FreeStyle" FloatingAlignment="TopRight" FloatingOffsetX="10" FloatingOffsetY="10"></cc1:WebMenu>
<cc1:WebMenu id="Menu2" runat="server" IsContextMenu="True" ContextControlID="Panel1" MenuStyle="ClassicVertical"></cc1:WebMenu>
<cc1:Panel id="Panel1" runat="server" style="top:100px;left:20px;width:200px;z-index:100;border:1px solid gray;">面板：点一下后可拖动，右键打开菜单</cc1:Panel>
<cc1:Dialog id="Dialog1" runat="server" Title="验证码" TitleColor="Silver" style="top:100px;left:260px;width:120px;z-index:100;border:1px solid gray;"><img src="index.aspx?img=1"></cc1:Dialog>
</cc1:Form>
</body>
</html>
