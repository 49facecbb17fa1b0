<%@ Page language="c#" Codebehind="admin_news_imagesedit.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.AdminImage.admin_news_imagesedit" %>
<html>
<head>
<title>更换图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3>更换图片</h3>
<p><input type="file" id="myFile" runat="server"> <input type="submit" id="Upload" runat="server" value="上 传"> （只支持 jpg）</p>
<p><asp:Label id="LabelError" runat="server"></asp:Label></p>
<p><asp:HyperLink id="HyperLink2" runat="server">返回</asp:HyperLink> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../admin_bbs_main.aspx">版块管理</asp:HyperLink></p>
</form>
</body>
</html>
