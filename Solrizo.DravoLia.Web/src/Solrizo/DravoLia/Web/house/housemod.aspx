<%@ Page language="c#" Codebehind="housemod.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.housemod" %>
<html>
<head>
<title>修改楼盘</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入楼盘名称!");f.txname.focus();return false;}
	if(f.txrongji.value!="" && isNaN(f.txrongji.value)){alert("容积率必须是数字!");f.txrongji.focus();return false;}
	if(f.txqijia.value!="" && isNaN(f.txqijia.value)){alert("起价必须是数字!");f.txqijia.focus();return false;}
	if(f.txjunjia.value!="" && isNaN(f.txjunjia.value)){alert("均价必须是数字!");f.txjunjia.focus();return false;}
	if(f.txwuyecost.value!="" && isNaN(f.txwuyecost.value)){alert("物业费必须是数字!");f.txwuyecost.focus();return false;}
	return true;
}
function winOpen()
{
	window.open("imgmanage.aspx?sid="+document.getElementById("Hidden2").value,"","width=700,height=500,scrollbars=yes,resizable=yes");
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
		<h3>修改楼盘</h3>
		<input type="hidden" id="Hidden1" runat="server"><input type="hidden" id="Hidden2" runat="server">
		<asp:CheckBox id="cbcommend" runat="server" Visible="False"></asp:CheckBox><asp:CheckBox id="cblogo" runat="server" Visible="False"></asp:CheckBox>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>楼盘名称：</td><td><input type="text" id="txname" runat="server" size="30"></td></tr>
			<tr><td>所在区域：</td><td><asp:DropDownList id="seldistrict" runat="server"></asp:DropDownList></td></tr>
			<tr><td>楼盘地址：</td><td><input type="text" id="txaddress" runat="server" size="50"></td></tr>
			<tr><td>物业类别：</td><td><input type="text" id="txcategory" runat="server" size="30"></td></tr>
			<tr><td>开发商：</td><td><input type="text" id="txdeveloper" runat="server" size="30"></td></tr>
			<tr><td>规划设计：</td><td><input type="text" id="txplaner" runat="server" size="30"></td></tr>
			<tr><td>物业公司：</td><td><input type="text" id="txwuye" runat="server" size="30"></td></tr>
			<tr><td>预售许可证：</td><td><input type="text" id="txsellcard" runat="server" size="30"></td></tr>
			<tr><td>建筑面积：</td><td><input type="text" id="txbuildarea" runat="server" size="20"></td></tr>
			<tr><td>产权年限：</td><td><asp:DropDownList id="selqixian" runat="server">
				<asp:ListItem Value="70年">70年</asp:ListItem>
				<asp:ListItem Value="50年">50年</asp:ListItem>
				<asp:ListItem Value="40年">40年</asp:ListItem>
			</asp:DropDownList></td></tr>
			<tr><td>绿化率：</td><td><input type="text" id="txlvhua" runat="server" size="10"></td></tr>
			<tr><td>容积率：</td><td><input type="text" id="txrongji" runat="server" size="10"></td></tr>
			<tr><td>起价(元/平方米)：</td><td><input type="text" id="txqijia" runat="server" size="10"></td></tr>
			<tr><td>均价(元/平方米)：</td><td><input type="text" id="txjunjia" runat="server" size="10"></td></tr>
			<tr><td>装修状况：</td><td><asp:DropDownList id="selzhuangxiu" runat="server"></asp:DropDownList></td></tr>
			<tr><td>物业费(元/平方米·月)：</td><td><input type="text" id="txwuyecost" runat="server" size="10"></td></tr>
			<tr><td>开盘日期：</td><td><input type="text" id="txselldate" runat="server" size="20"></td></tr>
			<tr><td>售楼电话：</td><td><input type="text" id="txselltel" runat="server" size="20"></td></tr>
			<tr><td>楼盘简介：</td><td><textarea id="txintroduction" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>周边环境：</td><td><textarea id="txentironment" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>交通状况：</td><td><textarea id="txtraffic" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>配套设施：</td><td><textarea id="txpeitao" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td>建材装修：</td><td><textarea id="txjiancai" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="提 交"></td></tr>
		</table>
		<h3>楼盘图片</h3>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>楼盘标志：</td><td><input type="file" id="upLogo" runat="server"> <asp:Button id="bnLogo" runat="server" Text="上 传"></asp:Button></td></tr>
			<tr><td>户型图：</td><td><input type="file" id="upHuxing" runat="server"> <asp:Button id="bnHuxing" runat="server" Text="上 传"></asp:Button></td></tr>
			<tr><td>楼盘相册：</td><td><input type="file" id="upXiangce" runat="server"> <asp:Button id="bnXiangce" runat="server" Text="上 传"></asp:Button></td></tr>
			<tr><td>位置图：</td><td><input type="file" id="upWeizhi" runat="server"> <asp:Button id="bnWeizhi" runat="server" Text="上 传"></asp:Button></td></tr>
			<tr><td></td><td><asp:Button id="bnPhoto" runat="server" Text="管理图片"></asp:Button> 只能上传jpg或gif文件</td></tr>
		</table>
</form>
</body>
</html>
