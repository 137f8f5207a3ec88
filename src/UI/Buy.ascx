<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Buy.ascx.cs" Inherits="PelroDor.UI.Buy" %>
<table cellpadding="4">
	<tr><td>产品编号：</td><td><asp:Label ID="Label1" runat="server" /></td></tr>
	<tr><td>产品名称：</td><td><asp:Label ID="Label2" runat="server" /></td></tr>
	<tr><td>零售价：</td><td>￥<asp:Label ID="Label4" runat="server" /></td></tr>
	<tr><td>会员价：</td><td>￥<asp:Label ID="Label5" runat="server" ForeColor="Red" /></td></tr>
	<tr id="Regie" runat="server"><td>直营店：</td><td>按直营店会员价订货</td></tr>
	<tr id="Agent" runat="server"><td>代理商：</td><td>按代理商会员价订货</td></tr>
	<tr><td>起订量：</td><td><asp:Label ID="Label9" runat="server" /></td></tr>
	<tr><td>库存：</td><td><asp:Label ID="stock" runat="server" /></td></tr>
	<tr><td>尺码：</td><td><asp:Label ID="ProductPic" runat="server" /><asp:Label ID="chima" runat="server" Visible="false" /></td></tr>
	<tr><td>颜色：</td><td><asp:Label ID="yanse" runat="server" /></td></tr>
	<tr><td>订购颜色：</td><td><asp:TextBox ID="mart" runat="server" Width="80" /></td></tr>
	<tr><td>订购数量：</td><td><asp:TextBox ID="Num" runat="server" Width="50" /></td></tr>
	<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="加入购物车" /></td></tr>
</table>
