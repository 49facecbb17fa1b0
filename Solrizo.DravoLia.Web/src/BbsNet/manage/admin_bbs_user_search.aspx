<%@ Page language="c#" Codebehind="admin_bbs_user_search.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_user_search" %>
