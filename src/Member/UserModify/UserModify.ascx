<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserModify.ascx.cs" Inherits="PelroDor.UI.UserModify" %>
<table id="usermodify">
	<tr>
		<td>用户名：</td>
		<td><asp:Label ID="UserName" runat="server" /></td>
	</tr>
	<tr>
		<td>会员类型：</td>
		<td><asp:Label ID="Label1" runat="server" /></td>
	</tr>
	<tr>
		<td>新密码：</td>
		<td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" Width="150" /> 不修改请留空</td>
	</tr>
	<tr>
		<td>Email：</td>
		<td><asp:TextBox ID="Email" runat="server" Width="200" /></td>
	</tr>
	<tr>
		<td>真实姓名：</td>
		<td><asp:TextBox ID="RealName" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>性别：</td>
		<td><asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
				<asp:ListItem Value="0">男</asp:ListItem>
				<asp:ListItem Value="1">女</asp:ListItem>
			</asp:RadioButtonList></td>
	</tr>
	<tr>
		<td>电话：</td>
		<td><asp:TextBox ID="Tel" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>手机：</td>
		<td><asp:TextBox ID="Mobile" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>地址：</td>
		<td><asp:TextBox ID="Address" runat="server" Width="300" /></td>
	</tr>
	<tr>
		<td>邮编：</td>
		<td><asp:TextBox ID="Zip" runat="server" Width="100" /></td>
	</tr>
	<tr>
		<td>QQ：</td>
		<td><asp:TextBox ID="QQ" runat="server" Width="150" /></td>
	</tr>
	<tr>
		<td>MSN：</td>
		<td><asp:TextBox ID="MSN" runat="server" Width="200" /></td>
	</tr>
	<tr>
		<td>备注：</td>
		<td><asp:TextBox ID="Mark" runat="server" TextMode="MultiLine" Rows="4" Columns="40" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Button ID="Button1" runat="server" Text="保存修改" CausesValidation="false" /></td>
	</tr>
</table>
