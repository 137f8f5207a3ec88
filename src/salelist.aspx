<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="SaleProductInfoList" Src="~/UI/SaleProductInfoList.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">会员订货-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<div><a href="/salelist.aspx">会员订货</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a></div>
	<h3>会员订货</h3>
	<uc:SaleProductInfoList ID="SaleProductInfoList1" runat="server" PageLinkUrl="/order.aspx" />
</asp:Content>
