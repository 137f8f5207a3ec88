<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductInfoList.ascx.cs" Inherits="PelroDor.UI.ProductInfoList" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" CellPadding="4">
	<ItemTemplate>
		<a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>" title="<%# DataBinder.Eval(Container.DataItem, "ProductName") %>"><img src="<%# pic(DataBinder.Eval(Container.DataItem, "PicPath").ToString()) %>" width="<%# ImgWidth %>" height="<%# ImgHeight %>" border="0" /></a><br />
		<a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "ProductName").ToString()) %></a><br />
		<%# Cut(DataBinder.Eval(Container.DataItem, "ProductContent").ToString(), "20") %>
	</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="pager" runat="server" />
