<%@ Control Language="c#" AutoEventWireup="false" Codebehind="OrderView.ascx.cs" Inherits="PelroDor.UI.OrderView" %>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="False" Width="100%" CellPadding="3">
	<Columns>
		<asp:BoundColumn DataField="ProductID" HeaderText="产品编号" />
		<asp:TemplateColumn HeaderText="产品名称">
			<ItemTemplate><%# GetProductName(DataBinder.Eval(Container.DataItem, "ProductID").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="mart" HeaderText="颜色" />
		<asp:BoundColumn DataField="chima" HeaderText="尺码" />
		<asp:BoundColumn DataField="ProductPrice" HeaderText="单价" DataFormatString="{0:n}" />
		<asp:BoundColumn DataField="Num" HeaderText="数量" />
		<asp:TemplateColumn HeaderText="小计">
			<ItemTemplate><%# tdsum(DataBinder.Eval(Container.DataItem, "ProductPrice").ToString(), DataBinder.Eval(Container.DataItem, "Num").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
订单总额：￥<asp:Label ID="Label1" runat="server" ForeColor="Red" />
