<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="Gbooklist" Src="~/UI/Gbooklist.ascx" %>
<%@ Register TagPrefix="uc" TagName="GbookAdd" Src="~/UI/Gbook.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>留言本</h3>
	<uc:Gbooklist ID="Gbooklist1" runat="server" InfoCount="2" />
	<h3>我要留言</h3>
	<uc:GbookAdd ID="GbookAdd1" runat="server" />
</asp:Content>
