<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsCatalogList.ascx.cs" Inherits="PelroDor.UI.NewsCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
	<ItemTemplate><%# TitleImg %><a href="<%# PageLinkUrl %>?NCatalogID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "CatalogName").ToString(), DataBinder.Eval(Container.DataItem, "ID").ToString()) %></a>&nbsp;</ItemTemplate>
</asp:DataList>
