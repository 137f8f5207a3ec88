<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="UserRegister" Src="~/Member/UserReg/UserReg.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>会员注册</h3>
	<uc:UserRegister ID="UserRegister1" runat="server" />
</asp:Content>
