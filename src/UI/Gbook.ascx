<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Gbook.ascx.cs" Inherits="PelroDor.UI.GbookAdd" %>
<table id="gbookform">
	<tr>
		<td>姓　　名：</td>
		<td><asp:TextBox ID="realname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="realname" ErrorMessage="请填写姓名" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>电子邮件：</td>
		<td><asp:TextBox ID="email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="email" ErrorMessage="请填写电子邮件" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>联系电话：</td>
		<td><asp:TextBox ID="tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tel" ErrorMessage="请填写联系电话" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>留言内容：</td>
		<td><asp:TextBox ID="txt" runat="server" TextMode="MultiLine" Rows="5" Width="300" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txt" ErrorMessage="请填写留言内容" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Button ID="Button1" runat="server" Text="提交留言" /></td>
	</tr>
</table>
