<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Gbooklist.ascx.cs" Inherits="PelroDor.UI.Gbooklist" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<asp:DataGrid ID="UserGridList" runat="server" AutoGenerateColumns="False" ShowHeader="False" BorderWidth="0" Width="100%">
	<Columns>
		<asp:TemplateColumn>
			<ItemTemplate>
				<b><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem, "RealName").ToString()) %></b>&nbsp;&nbsp;<%# DataBinder.Eval(Container.DataItem, "CreateTime", "{0:yyyy-MM-dd HH:mm}") %><br />
				<%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem, "Content").ToString()) %>
			</ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager ID="pager" runat="server" />
