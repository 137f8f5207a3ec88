<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserReg.ascx.cs" Inherits="PelroDor.UI.UserRegister" %>
<table id="userreg">
	<tr>
		<td>用户名：</td>
		<td><asp:TextBox ID="UserName" runat="server" Width="150" />
			<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="UserName" ErrorMessage="请填写用户名" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>密码：</td>
		<td><asp:TextBox ID="PassWord" runat="server" TextMode="Password" Width="150" />
			<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="PassWord" ErrorMessage="请填写密码" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>确认密码：</td>
		<td><asp:TextBox ID="PassWord2" runat="server" TextMode="Password" Width="150" />
			<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="PassWord2" ErrorMessage="请再次填写密码" Display="Dynamic" />
			<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="PassWord2" ControlToCompare="PassWord" ErrorMessage="两次填写的密码不一致" Display="Dynamic" /></td>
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
				<asp:ListItem Value="0" Selected="True">男</asp:ListItem>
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
		<td>会员类型：</td>
		<td><asp:DropDownList ID="UserType" runat="server" /></td>
	</tr>
	<tr>
		<td>折扣率：</td>
		<td><asp:DropDownList ID="Dis" runat="server" /></td>
	</tr>
	<tr>
		<td>备注：</td>
		<td><asp:TextBox ID="Mark" runat="server" TextMode="MultiLine" Rows="4" Columns="40" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Button ID="Button1" runat="server" Text="注册" /></td>
	</tr>
</table>
