<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductInfoAreaList.ascx.cs" Inherits="PelroDor.UI.ProductInfoAreaList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" CellPadding="4">
	<ItemTemplate>
		<a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>" title="<%# DataBinder.Eval(Container.DataItem, "ProductName") %>"><img src="<%# pic(DataBinder.Eval(Container.DataItem, "PicPath").ToString()) %>" width="<%# ImgWidth %>" height="<%# ImgHeight %>" border="0" /></a><br />
		<a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "ProductName").ToString()) %></a>
	</ItemTemplate>
</asp:DataList>
