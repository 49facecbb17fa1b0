<%@ Page language="c#" Codebehind="sellmod.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.sellmod" %>
<%@ Register TagPrefix="uc1" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>修改出售信息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入房源名称!");f.txname.focus();return false;}
	if(f.txprice.value==""){alert("请输入总价!");f.txprice.focus();return false;}
	if(f.txarea.value==""){alert("请输入建筑面积!");f.txarea.focus();return false;}
	if(f.txprice.value!="" && isNaN(f.txprice.value)){alert("总价必须是数字!");f.txprice.focus();return false;}
	if(f.txperprice.value!="" && isNaN(f.txperprice.value)){alert("单价必须是数字!");f.txperprice.focus();return false;}
	if(f.txarea.value!="" && isNaN(f.txarea.value)){alert("建筑面积必须是数字!");f.txarea.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:top id="Top1" runat="server"></uc1:top>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>修改出售信息</h3>
		<input type="hidden" id="Hidden1" runat="server"><input type="hidden" id="Hidden2" runat="server">
		<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
			<tr><td>房源名称：</td><td><input type="text" id="txname" runat="server" size="30"></td></tr>
			<tr><td>所在区域：</td><td><asp:DropDownList id="dlzone" runat="server"></asp:DropDownList></td></tr>
			<tr><td>详细地址：</td><td><input type="text" id="txaddress" runat="server" size="50"></td></tr>
			<tr><td>房源编号：</td><td><input type="text" id="txbianhao" runat="server" size="20"></td></tr>
			<tr><td>户型：</td><td><asp:DropDownList id="dltype" runat="server"></asp:DropDownList></td></tr>
			<tr><td>朝向：</td><td><asp:DropDownList id="dlhead" runat="server"></asp:DropDownList></td></tr>
			<tr><td>装修：</td><td><asp:DropDownList id="dlfitment" runat="server"></asp:DropDownList></td></tr>
			<tr><td>产权：</td><td><asp:DropDownList id="dlchan" runat="server"></asp:DropDownList></td></tr>
			<tr><td>建筑年代：</td><td><input type="text" id="txyear" runat="server" size="10"></td></tr>
			<tr><td>总价(万元)：</td><td><input type="text" id="txprice" runat="server" size="10"></td></tr>
			<tr><td>单价(元/平方米)：</td><td><input type="text" id="txperprice" runat="server" size="10"></td></tr>
			<tr><td>建筑面积(平方米)：</td><td><input type="text" id="txarea" runat="server" size="10"></td></tr>
			<tr><td>面积说明：</td><td><input type="text" id="txareaexp" runat="server" size="30"></td></tr>
			<tr><td>所在楼层：</td><td><input type="text" id="txstair" runat="server" size="5"></td></tr>
			<tr><td>总楼层：</td><td><input type="text" id="txtotal" runat="server" size="5"></td></tr>
			<tr><td>房屋配套：</td><td><textarea id="txset" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>交通状况：</td><td><input type="text" id="txtraffic" runat="server" size="50"></td></tr>
			<tr><td>周边环境：</td><td><textarea id="txaround" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>备注：</td><td><textarea id="txmemo" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>联系人：</td><td><input type="text" id="txman" runat="server" size="20"></td></tr>
			<tr><td>联系电话：</td><td><input type="text" id="txtel" runat="server" size="20"></td></tr>
			<tr><td>手机：</td><td><input type="text" id="txmobile" runat="server" size="20"></td></tr>
			<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" size="30"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="提 交"></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
