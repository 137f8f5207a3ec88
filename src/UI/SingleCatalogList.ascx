<%@ Control Language="c#" AutoEventWireup="false" Codebehind="SingleCatalogList.ascx.cs" Inherits="PelroDor.UI.SingleCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
	<ItemTemplate><%# TitleImg %><a href="<%# PageLinkUrl %>?SID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "SingleName") %></a>&nbsp;</ItemTemplate>
</asp:DataList>
