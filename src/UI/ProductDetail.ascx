<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductDetail.ascx.cs" Inherits="PelroDor.UI.ProductDetail" %>
<h2><asp:Label ID="ProductTitle" runat="server" /></h2>
<div><asp:Label ID="Product_pic" runat="server" /></div>
<div><asp:Label ID="ProductContent" runat="server" /></div>
<div>
	<asp:HyperLink ID="HyperLink1" runat="server" Text="上一个产品" />
	<asp:HyperLink ID="HyperLink2" runat="server" Text="下一个产品" />
</div>
