<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Content.ascx.cs" Inherits="PelroDor.UI.SingleContent" %>
<asp:Label ID="Content" runat="server" />
