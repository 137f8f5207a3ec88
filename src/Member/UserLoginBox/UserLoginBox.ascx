<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserLoginBox.ascx.cs" Inherits="PelroDor.UI.UserLoginBox" %>
<div id="loginbox">
	用户名：<asp:TextBox ID="UserName" runat="server" Width="100" /><br />
	密&nbsp;&nbsp;码：<asp:TextBox ID="PWD1" runat="server" TextMode="Password" Width="100" /><br />
	<asp:Button ID="Button1" runat="server" Text="登录" CausesValidation="false" />
	<asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="/images/noimage.gif" AlternateText="登录" CausesValidation="false" />
	<a href="/reg.aspx">注册</a><br />
	<asp:Label ID="Label1" runat="server" ForeColor="Red" />
</div>
