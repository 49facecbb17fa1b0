<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userdetail.ascx.cs" Inherits="BbsNet.Include.userdetail" %>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>用户资料</b></td></tr>
	<tr><td>用户名：</td><td><%=username%></td></tr>
	<tr><td>头像：</td><td><img src="<%=pimage%>"></td></tr>
	<tr><td>性别：</td><td><%=sex%></td></tr>
	<tr><td>电子邮件：</td><td><%=email%></td></tr>
	<tr><td>QQ：</td><td><%=qq%></td></tr>
	<tr><td>主页：</td><td><%=homepage%></td></tr>
	<tr><td>签名：</td><td><%=userdesign%></td></tr>
	<tr><td></td><td><asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox><asp:Button id="Button1" runat="server" Text="发送短消息"></asp:Button></td></tr>
</table>
