<%@ Page language="c#" Codebehind="companyinfo.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.wuye.companyinfo" %>
<html>
<head>
<title>公司资料</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入公司名称!");f.txname.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>公司资料</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>公司名称：</td><td><input type="text" id="txname" runat="server" size="40"></td></tr>
			<tr><td>资质等级：</td><td><input type="text" id="txzizhi" runat="server" size="30"></td></tr>
			<tr><td>公司地址：</td><td><input type="text" id="txaddress" runat="server" size="50"></td></tr>
			<tr><td>电话：</td><td><input type="text" id="txtel" runat="server" size="20"></td></tr>
			<tr><td>传真：</td><td><input type="text" id="txfax" runat="server" size="20"></td></tr>
			<tr><td>网址：</td><td><input type="text" id="txurl" runat="server" size="40"></td></tr>
			<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" size="30"></td></tr>
			<tr><td>公司简介：</td><td><textarea id="txcontent" runat="server" cols="50" rows="10"></textarea></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="提 交"></td></tr>
		</table>
</form>
</body>
</html>
