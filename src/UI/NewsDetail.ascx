<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsDetail.ascx.cs" Inherits="PelroDor.UI.NewsDetail" %>
<div id="newsdetail">
	<h2><asp:Label ID="NewsTitle" runat="server" /></h2>
	<div>来源：<asp:Label ID="NewsSource" runat="server" />&nbsp;&nbsp;日期：<asp:Label ID="CreateTime" runat="server" />&nbsp;&nbsp;阅读：<asp:Label ID="ReadCount" runat="server" />次</div>
	<asp:Label ID="news_pic" runat="server" Visible="false" />
	<div><asp:Label ID="NewsContent" runat="server" /></div>
</div>
