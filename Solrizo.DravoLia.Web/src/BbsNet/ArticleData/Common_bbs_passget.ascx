<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_bbs_passget.ascx.cs" Inherits="BbsNet.ArticleData.passget" %>
<script language="javascript">
function CheckFeedback()
{
	if(document.getElementById("<%=username.ClientID%>").value=="" || document.getElementById("<%=question.ClientID%>").value=="" || document.getElementById("<%=txanswer.ClientID%>").value=="")
	{
		alert("请输入用户名、密码提示问题和答案!");
		return false;
	}
	return true;
}
</script>
<table id="Table1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><b>取回密码</b></td></tr>
</table>
<table id="TABLE2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td>用户名：</td><td><asp:TextBox id="username" runat="server"></asp:TextBox></td></tr>
	<tr><td>密码提示问题：</td><td><asp:TextBox id="question" runat="server"></asp:TextBox></td></tr>
	<tr><td>问题答案：</td><td><asp:TextBox id="txanswer" runat="server"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="取回密码"></asp:Button></td></tr>
</table>
<table id="TABLE4" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server">结果：</asp:Label><asp:HyperLink id="HyperLink2" runat="server"></asp:HyperLink></td></tr>
</table>
