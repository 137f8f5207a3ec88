<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<% WebInfo.Logout("/"); %>
</asp:Content>
