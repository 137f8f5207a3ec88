<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="UserView" Src="~/Member/UserView/UserView.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>帐户信息</h3>
	<uc:UserView ID="UserView1" runat="server" />
</asp:Content>
