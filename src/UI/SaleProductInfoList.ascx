<%@ Control Language="c#" AutoEventWireup="false" Codebehind="SaleProductInfoList.ascx.cs" Inherits="PelroDor.UI.SaleProductInfoList" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" CellPadding="4">
	<ItemTemplate>
		<img src="<%# pic(DataBinder.Eval(Container.DataItem, "PicPath").ToString()) %>" width="<%# ImgWidth %>" height="<%# ImgHeight %>" border="0" align="left" />
		<%# TitleImg %><a href="/ProductDetail.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>" target="_blank"><%# GetTitle(DataBinder.Eval(Container.DataItem, "ProductName").ToString()) %></a><br />
		编号：<%# DataBinder.Eval(Container.DataItem, "ProductID") %><br />
		零售价：￥<%# GH(DataBinder.Eval(Container.DataItem, "ProductPrice").ToString()) %><br />
		会员价：￥<%# UL(DataBinder.Eval(Container.DataItem, "ProductPrice").ToString(), DataBinder.Eval(Container.DataItem, "ID").ToString()) %><br />
		<%# showbuy(DataBinder.Eval(Container.DataItem, "ID").ToString()) %>
	</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="pager" runat="server" />
