<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Import Namespace="PelroDor.UI" %>
<%@ Register TagPrefix="uc" TagName="SingleCatalogList" Src="~/UI/SingleCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="SingleContent" Src="~/Member/Content/Content.ascx" %>
<%@ Register TagPrefix="uc" TagName="JoinInfo" Src="~/UI/JoinInfo.ascx" %>
<asp:Content ContentPlaceHolderID="Title" runat="server">加盟连锁 <%= WebInfo.SingleName("1") %>-<%= WebInfo.WebName() %></asp:Content>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<uc:SingleCatalogList ID="SingleCatalogList1" runat="server" />
	<h3><%= WebInfo.SingleName("1") %></h3>
	<uc:SingleContent ID="SingleContent1" runat="server" IsID="1" SID="1" />
	<h3>加盟申请</h3>
	<uc:JoinInfo ID="JoinInfo1" runat="server" />
</asp:Content>
