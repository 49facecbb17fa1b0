<%@ Page language="c#" Codebehind="selllist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage._2manage.selllist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>出售信息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function deleteit(form)
{
	var n=0;
	for(var i=0;i<form.elements.length;i++)
		if(form.elements[i].type=="checkbox" && form.elements[i].checked) n++;
	if(n==0){alert("请选择要删除的记录!");return false;}
	return confirm("确定要删除选中的记录吗?");
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>出售信息</h3>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="housename" HeaderText="房源名称"></asp:BoundColumn>
		<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
		<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
		<asp:BoundColumn DataField="sellprice" HeaderText="总价(万元)"></asp:BoundColumn>
		<asp:BoundColumn DataField="area" HeaderText="面积"></asp:BoundColumn>
		<asp:BoundColumn DataField="memtype" HeaderText="发布者"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="查看" DataNavigateUrlField="sid" DataNavigateUrlFormatString="/twohouseshow/selldetail.aspx?sid={0}" Target="_blank"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="selldel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button1" runat="server" Text="删除"></asp:Button></p>
</form>
</body>
</html>
