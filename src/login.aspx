<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="UserLogin" Src="~/Member/UserLogin/UserLogin.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>会员登录</h3>
	<uc:UserLogin ID="UserLogin1" runat="server" URL="/member.aspx" />
</asp:Content>
