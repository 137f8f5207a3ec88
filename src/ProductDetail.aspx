<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="ProductDetail" Src="~/UI/ProductDetail.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server"><%= WebInfo.ProductTitle() %>-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<uc:ProductDetail ID="ProductDetail1" runat="server" />
</asp:Content>
