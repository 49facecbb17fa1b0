<%@ Control Language="c#" AutoEventWireup="false" Codebehind="zjbottom.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouseshow.zjbottom" %>
<p align="center"><a href="/index.htm">网站首页</a> | <a href="/twohouseshow/houselist.aspx">二手房出售</a> | <a href="/lendshow/houselistl.aspx">房屋出租</a></p>
