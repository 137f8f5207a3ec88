<%@ Control Language="c#" AutoEventWireup="false" Codebehind="orderlist.ascx.cs" Inherits="PelroDor.UI.orderlist" %>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="False" Width="100%" CellPadding="3">
	<Columns>
		<asp:TemplateColumn HeaderText="订单号">
			<ItemTemplate><a href="/OrderView.aspx?OrderID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "ID") %></a></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="CreateTime" HeaderText="下单时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
		<asp:TemplateColumn HeaderText="订单状态">
			<ItemTemplate><%# stateshow(DataBinder.Eval(Container.DataItem, "OrderState").ToString(), DataBinder.Eval(Container.DataItem, "SendDate").ToString(), DataBinder.Eval(Container.DataItem, "Mart").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="操作">
			<ItemTemplate><a href="/OrderView.aspx?OrderID=<%# DataBinder.Eval(Container.DataItem, "ID") %>">查看</a></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
