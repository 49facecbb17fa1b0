<%@ Page language="c#" Codebehind="personinfo.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawp.personinfo" %>
<html>
<head>
<title>个人资料</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入姓名!");f.txname.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>个人资料</h3>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="pic1old" runat="server" style="display:none"></asp:TextBox>
<asp:TextBox id="pic1new" runat="server" style="display:none"></asp:TextBox>
<asp:TextBox id="pic2old" runat="server" style="display:none"></asp:TextBox>
<asp:TextBox id="pic2new" runat="server" style="display:none"></asp:TextBox>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>姓名：</td><td><input type="text" id="txname" runat="server" size="20"></td></tr>
	<tr><td>地址：</td><td><input type="text" id="txaddress" runat="server" size="50"></td></tr>
	<tr><td>电话：</td><td><input type="text" id="txtel" runat="server" size="20"></td></tr>
	<tr><td>传真：</td><td><input type="text" id="txfax" runat="server" size="20"></td></tr>
	<tr><td>网址：</td><td><input type="text" id="txurl" runat="server" size="40"></td></tr>
	<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" size="30"></td></tr>
	<tr><td>个人简介：</td><td><textarea id="txcontent" runat="server" cols="60" rows="8"></textarea></td></tr>
	<tr><td>照片：</td><td><% if(pic1new.Text!="") { %><img src="/upimage/<%=pic1new.Text%>" height="80"><br><% } %>
		<input type="file" id="File1" runat="server"> <asp:Button id="bnUpload" runat="server" Text="上传照片"></asp:Button> (jpg或gif)</td></tr>
	<tr><td>标志：</td><td><% if(pic2new.Text!="") { %><img src="/upimage/<%=pic2new.Text%>" height="80"><br><% } %>
		<input type="file" id="File2" runat="server"> <asp:Button id="bnUpload2" runat="server" Text="上传标志"></asp:Button> (jpg或gif)</td></tr>
	<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="提 交"></td></tr>
</table>
</form>
</body>
</html>
