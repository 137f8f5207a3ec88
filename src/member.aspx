<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="UserModify" Src="~/Member/UserModify/UserModify.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<%= WebInfo.CheckLogin("login.aspx") %>
	<h3>会员中心</h3>
	<div id="membermenu">
		<a href="/salelist.aspx">订货产品</a> | <a href="/cart.aspx">购物车</a> | <a href="/orderlist.aspx">我的订单</a> | <a href="/UserShow.aspx?UserID=<%= Server.UrlEncode(Convert.ToString(Session["UserID"])) %>">我的资料</a> | <a href="/userview.aspx">帐户信息</a> | <a href="/logout.aspx">退出登录</a>
	</div>
	<h3>修改资料</h3>
	<uc:UserModify ID="UserModify1" runat="server" URL="/login.aspx" />
</asp:Content>
