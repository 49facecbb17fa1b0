<%@ Page language="c#" Codebehind="housescore.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.houseshow.housescore" %>
<html>
<head>
<title><%=webtitle%> 网友评分</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<h3><%=webtitle%> 网友评分</h3>
<p>共<span id="param1"><%=param1%></span>人参与，综合得分 <span id="avescore"><%=avescore%></span></p>
<table border="1" cellspacing="0" cellpadding="4">
	<tr><td>价格</td><td><%=price%></td><td><asp:RadioButtonList id="rprice" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
	<tr><td>户型</td><td><%=housetype%></td><td><asp:RadioButtonList id="rhousetype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
	<tr><td>物业</td><td><%=wuye%></td><td><asp:RadioButtonList id="rwuye" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
	<tr><td>质量</td><td><%=quality%></td><td><asp:RadioButtonList id="rquality" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
	<tr><td>交通</td><td><%=traffic%></td><td><asp:RadioButtonList id="rtraffic" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
	<tr><td>环境</td><td><%=invironment%></td><td><asp:RadioButtonList id="rinvironment" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem Selected="True">3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem></asp:RadioButtonList></td></tr>
</table>
<p><input type="submit" id="Button1" runat="server" value="提交评分"></p>
</form>
</body>
</html>
