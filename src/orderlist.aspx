<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="orderlist" Src="~/UI/orderlist.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">我的订单-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<div><a href="/salelist.aspx">会员订货</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a></div>
	<h3>我的订单</h3>
	<uc:orderlist ID="orderlist1" runat="server" />
</asp:Content>
