<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductInfoAreaListTxt.ascx.cs" Inherits="PelroDor.UI.ProductInfoAreaListTxt" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" CellPadding="2">
	<ItemTemplate>
		·<a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>" title="<%# DataBinder.Eval(Container.DataItem, "ProductName") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "ProductName").ToString()) %></a>
	</ItemTemplate>
</asp:DataList>
