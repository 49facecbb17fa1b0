<%@ Page language="c#" Codebehind="index2.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawshow.index2" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="lawyerlist" Src="include/lawyerlist.ascx" %>
<html>
<head>
<title>法律咨询</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txtitle.value==""){alert("请输入咨询标题!");f.txtitle.focus();return false;}
	if(f.txcontent.value==""){alert("请输入咨询内容!");f.txcontent.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="200" valign="top">
		<b>法律服务</b><br>
		·<a href="info.aspx">律师事务所介绍</a><br>
		·<a href="infoservice.aspx">服务项目</a><br>
		·<a href="index2.aspx">法律咨询</a><br>
		<uc1:lawyerlist id="Lawyerlist1" runat="server"></uc1:lawyerlist>
	</td>
	<td valign="top">
		<h3>我要咨询</h3>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>标题：</td><td><asp:TextBox id="txtitle" runat="server" Columns="40"></asp:TextBox></td></tr>
			<tr><td>内容：</td><td><textarea id="txcontent" runat="server" cols="50" rows="6"></textarea></td></tr>
			<tr><td>称呼：</td><td><asp:TextBox id="txman" runat="server"></asp:TextBox></td></tr>
			<tr><td>联系方式：</td><td><asp:TextBox id="txlink" runat="server" Columns="40"></asp:TextBox></td></tr>
			<tr><td></td><td><asp:Button id="Button1" runat="server" Text="提交咨询"></asp:Button></td></tr>
		</table>
		<h3>已答复的咨询</h3>
		<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" ShowHeader="False" BorderWidth="0" Width="100%">
			<Columns>
				<asp:HyperLinkColumn DataTextField="title" DataNavigateUrlField="sid" DataNavigateUrlFormatString="detail.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:BoundColumn DataField="askdate" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
			</Columns>
		</asp:DataGrid>
	</td>
</tr>
</table>
</form>
</body>
</html>
