<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Content.aspx.cs" Inherits="PelroDor.UI.SingleContent" %>
<asp:Label ID="Content" runat="server" />
