<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserView.ascx.cs" Inherits="PelroDor.UI.UserView" %>
<table id="userview">
	<tr>
		<td>用户名：</td>
		<td><asp:TextBox ID="UserName" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>密码：</td>
		<td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" Width="150" /></td>
	</tr>
	<tr>
		<td>确认密码：</td>
		<td><asp:TextBox ID="PWD2" runat="server" TextMode="Password" Width="150" /></td>
	</tr>
	<tr>
		<td>Email：</td>
		<td><asp:TextBox ID="Email" runat="server" Width="200" /></td>
	</tr>
	<tr>
		<td>密码提示问题：</td>
		<td><asp:TextBox ID="Question" runat="server" Width="200" /></td>
	</tr>
	<tr>
		<td>提示问题答案：</td>
		<td><asp:TextBox ID="Answer" runat="server" Width="200" /></td>
	</tr>
	<tr>
		<td>验证码：</td>
		<td><asp:TextBox ID="ImgCode" runat="server" Width="60" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:CheckBox ID="Apply" runat="server" Text="我已阅读并同意会员服务条款" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Button ID="Button1" runat="server" Text="提交" CausesValidation="false" /></td>
	</tr>
</table>
