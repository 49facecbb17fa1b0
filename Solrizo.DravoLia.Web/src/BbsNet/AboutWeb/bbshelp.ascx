<%@ Control Language="c#" AutoEventWireup="false" Codebehind="bbshelp.cs" Inherits="BbsNet.AboutWeb.bbshelp" %>
<table id="a2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><b>论坛帮助</b></td></tr>
	<tr><td>注册：在“注册”页面同意条款后填写资料，注册信息会发到您的邮箱。</td></tr>
	<tr><td>登录：用户名和密码登录，可选择保存登录状态的天数。忘记密码可在“忘记密码”页面凭提示问题和答案取回。</td></tr>
	<tr><td>发帖：进入版块后点“发表新主题”，在主题页可以回复；可上传 gif、jpg、jpeg、bmp、png、rar、txt、doc、zip 附件。</td></tr>
	<tr><td>UBB 代码：[b]粗体[/b] [i]斜体[/i] [u]下划线[/u] [color=red]颜色[/color] [size=4]字号[/size] [img]图片地址[/img] [url]链接[/url] [url=链接]文字[/url] [email]邮箱[/email] [quote]引用[/quote]</td></tr>
	<tr><td>个人面板：查看自己的文章、修改资料和密码、收发短消息、管理上传的文件。</td></tr>
</table>
