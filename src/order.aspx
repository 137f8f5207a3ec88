<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="ProductDetail2" Src="~/UI/ProductDetail2.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">产品订货-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<div><a href="/salelist.aspx">会员订货</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a></div>
	<uc:ProductDetail2 ID="ProductDetail21" runat="server" />
	<div><a href="/member_product.aspx?PID=<%= Server.UrlEncode(Request.QueryString["PID"]) %>">按尺码、颜色订货</a></div>
</asp:Content>
