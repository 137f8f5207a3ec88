<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserLogin.ascx.cs" Inherits="PelroDor.UI.UserLogin" %>
<table id="userlogin">
	<tr>
		<td>用户名：</td>
		<td><asp:TextBox ID="UserName" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>密&nbsp;&nbsp;码：</td>
		<td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" Width="150" /></td>
	</tr>
	<tr>
		<td></td>
		<td>
			<asp:Button ID="Button1" runat="server" Text="登录" CausesValidation="false" />
			<asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="/images/noimage.gif" AlternateText="登录" CausesValidation="false" />
			<a href="/reg.aspx">注册新会员</a>
		</td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Label ID="Label1" runat="server" ForeColor="Red" /></td>
	</tr>
</table>
