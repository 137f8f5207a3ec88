<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="NewsInfoBodyList" Src="~/UI/NewsInfoBodyList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>新闻速递</h3>
	<uc:NewsInfoBodyList ID="NewsInfoBodyList1" runat="server" InfoCount="4" />
</asp:Content>
