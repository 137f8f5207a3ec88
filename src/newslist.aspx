<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="NewsCatalogList" Src="~/UI/NewsCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsInfoList" Src="~/UI/NewsInfoList.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">新闻中心 <%= WebInfo.NewsCatalogPath("") %>-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>新闻中心 <%= WebInfo.NewsCatalogPath("") %></h3>
	<uc:NewsCatalogList ID="NewsCatalogList1" runat="server" />
	<uc:NewsInfoList ID="NewsInfoList1" runat="server" InfoCount="4" DateStyle="1" />
</asp:Content>
