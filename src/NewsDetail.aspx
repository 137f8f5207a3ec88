<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="NewsDetail" Src="~/UI/NewsDetail.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server"><%= WebInfo.NewsTitle() %>-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<uc:NewsDetail ID="NewsDetail1" runat="server" />
	<a href="/newslist.aspx">返回新闻列表</a>
</asp:Content>
