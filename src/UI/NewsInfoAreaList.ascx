<%@ Control Language="c#" AutoEventWireup="false" Codebehind="NewsInfoAreaList.ascx.cs" Inherits="PelroDor.UI.NewsInfoAreaList" %>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" ShowHeader="False" BorderWidth="0" Width="100%">
	<Columns>
		<asp:TemplateColumn>
			<ItemTemplate>
				<%# TitleImg %><a href="<%# PageLinkUrl %>?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "NewsTitle").ToString()) %></a><%# IsPic(DataBinder.Eval(Container.DataItem, "ID").ToString()) %>
			</ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn>
			<ItemTemplate><%# GetDate(DataBinder.Eval(Container.DataItem, "CreateTime").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
