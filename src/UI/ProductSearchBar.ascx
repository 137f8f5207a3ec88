<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductSearchBar.ascx.cs" Inherits="PelroDor.UI.ProductSearchBar" %>
产品搜索：<asp:TextBox ID="keyword" runat="server" Width="120" />
<asp:Button ID="go" runat="server" Text="搜索" CausesValidation="false" />
