<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsInfoListImg.ascx.cs" Inherits="PelroDor.UI.NewsInfoListImg" %>
<asp:Literal ID="NewsList" runat="server" />
