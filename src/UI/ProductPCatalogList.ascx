<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductPCatalogList.ascx.cs" Inherits="PelroDor.UI.ProductPCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
	<ItemTemplate><%# TitleImg %><a href="<%# PageLinkUrl %>?CatalogID=<%# DataBinder.Eval(Container.DataItem, "ParentID") %>&amp;PCatalogID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "CatalogName") %></a>&nbsp;</ItemTemplate>
</asp:DataList>
