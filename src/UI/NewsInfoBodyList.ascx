<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsInfoBodyList.ascx.cs" Inherits="PelroDor.UI.NewsInfoBodyList" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" Width="100%">
	<ItemTemplate>
		<b><%# TitleImg %><a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "NewsTitle").ToString()) %></a></b><%# shownew(Convert.ToDateTime(DataBinder.Eval(Container.DataItem, "CreateTime"))) %>
		<%# GetDate(DataBinder.Eval(Container.DataItem, "CreateTime").ToString()) %><br />
		<%# showcontent(DataBinder.Eval(Container.DataItem, "NewsContent").ToString()) %>
	</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="pager" runat="server" />
