<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="ProductSearchBar" Src="~/UI/ProductSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductCatalogList" Src="~/UI/ProductCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductPCatalogList" Src="~/UI/ProductPCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoList" Src="~/UI/ProductInfoList.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server"><%= WebInfo.ProductCatalogPath("") %>产品展示-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<uc:ProductSearchBar ID="ProductSearchBar1" runat="server" />
	<h3>产品类别</h3>
	<uc:ProductCatalogList ID="ProductCatalogList1" runat="server" />
	<uc:ProductPCatalogList ID="ProductPCatalogList1" runat="server" />
	<h3>产品展示 <%= WebInfo.ProductCatalogPath("") %></h3>
	<uc:ProductInfoList ID="ProductInfoList1" runat="server" InfoCount="4" />
</asp:Content>
