<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="UserShow" Src="~/Member/UserShow/UserShow.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>会员资料</h3>
	<uc:UserShow ID="UserShow1" runat="server" />
</asp:Content>
