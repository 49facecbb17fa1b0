<%@ Control Language="c#" AutoEventWireup="false" Codebehind="left.ascx.cs" Inherits="Solrizo.DravoLia.Web.member.left" %>
<table width="160" border="1" cellspacing="0" cellpadding="4" bordercolor="#336699">
	<tr><td bgcolor="#336699"><font color="#ffffff"><b>会员中心</b></font></td></tr>
	<tr><td><a href="loginp.aspx">个人会员登录</a></td></tr>
	<tr><td><a href="login.aspx">企业会员登录</a></td></tr>
	<tr><td><a href="regperson.aspx">个人会员注册</a></td></tr>
	<tr><td><a href="regcompany.aspx">企业会员注册</a></td></tr>
	<tr><td><a href="forgetp.aspx">个人会员取回密码</a></td></tr>
	<tr><td><a href="forgetc.aspx">企业会员取回密码</a></td></tr>
</table>
