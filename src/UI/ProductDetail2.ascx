<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductDetail2.ascx.cs" Inherits="PelroDor.UI.ProductDetail2" %>
<table width="100%" cellpadding="4">
	<tr>
		<td valign="top" width="260"><asp:Image ID="Product_pic" runat="server" Visible="false" Width="240" /></td>
		<td valign="top">
			<h2><asp:Label ID="ProductTitle" runat="server" /></h2>
			编号：<asp:Label ID="productid" runat="server" /><br />
			零售价：<asp:Label ID="lingshoujia" runat="server" /><br />
			订货价：<asp:Label ID="dinghuojia" runat="server" /><br />
			会员价：<asp:Label ID="buymarket" runat="server" ForeColor="Red" /><br />
			折扣：<asp:Label ID="disprice" runat="server" /><br />
			成分：<asp:Label ID="chengfen" runat="server" /><br />
			规格：<asp:Label ID="guige" runat="server" /><asp:Label ID="chima" runat="server" Visible="false" /><br />
			起订量：<asp:Label ID="Label9" runat="server" />&nbsp;&nbsp;库存：<asp:Label ID="stock" runat="server" /><br />
			颜色：<asp:Label ID="yanse_num_str" runat="server" /><br />
			<asp:TextBox ID="Num" runat="server" Text="0" Visible="false" />
			<asp:Panel ID="Panel1" runat="server" />
			<asp:Button ID="Button1" runat="server" Text="加入购物车" />
		</td>
	</tr>
	<tr>
		<td colspan="2"><asp:Label ID="ProductContent" runat="server" /></td>
	</tr>
</table>
