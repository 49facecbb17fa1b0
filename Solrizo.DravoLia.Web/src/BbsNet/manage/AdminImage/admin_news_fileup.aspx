<%@ Page language="c#" Codebehind="admin_news_fileup.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.AdminImage.admin_news_fileup" %>
<html>
<head>
<title>上传附件</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3>上传附件</h3>
<p><input type="file" id="myFile" runat="server"> <input type="submit" id="Upload" runat="server" value="上 传"></p>
<p><asp:Label id="LabelError" runat="server"></asp:Label></p>
<p><asp:HyperLink id="HyperLink2" runat="server">返回</asp:HyperLink></p>
</form>
</body>
</html>
