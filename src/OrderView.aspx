<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="OrderView" Src="~/UI/OrderView.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">订单详情-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<div><a href="/salelist.aspx">会员订货</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a></div>
	<h3>订单详情</h3>
	<uc:OrderView ID="OrderView1" runat="server" />
</asp:Content>
