<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="Buy" Src="~/UI/Buy.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">产品订购-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<div><a href="/salelist.aspx">会员订货</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a></div>
	<h3>产品订购</h3>
	<uc:Buy ID="Buy1" runat="server" />
</asp:Content>
