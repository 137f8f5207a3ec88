<%@ Control Language="c#" AutoEventWireup="false" Codebehind="cart.ascx.cs" Inherits="PelroDor.UI.cart" %>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="False" DataKeyField="ID" ShowFooter="True" Width="100%" CellPadding="3">
	<Columns>
		<asp:TemplateColumn HeaderText="选择">
			<ItemTemplate><asp:CheckBox ID="cbInfo" runat="server" /></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="ID" HeaderText="序号" ReadOnly="True" />
		<asp:TemplateColumn HeaderText="产品名称">
			<ItemTemplate><%# GetProductName(DataBinder.Eval(Container.DataItem, "ProductID").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="类别">
			<ItemTemplate><%# GetType(DataBinder.Eval(Container.DataItem, "ProductID").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="零售价">
			<ItemTemplate><%# GetSalePrice(DataBinder.Eval(Container.DataItem, "ProductID").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="ProductPrice" HeaderText="会员价" ReadOnly="True" DataFormatString="{0:n2}" />
		<asp:BoundColumn DataField="Num" HeaderText="数量" />
		<asp:BoundColumn DataField="mart" HeaderText="颜色" ReadOnly="True" FooterText="合计" />
		<asp:TemplateColumn HeaderText="会员价小计">
			<ItemTemplate><%# tdsum(DataBinder.Eval(Container.DataItem, "ProductPrice").ToString(), DataBinder.Eval(Container.DataItem, "Num").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="尺码">
			<ItemTemplate><%# GetChima(DataBinder.Eval(Container.DataItem, "chima").ToString()) %></ItemTemplate>
			<EditItemTemplate><asp:TextBox ID="chima" runat="server" Width="60" Text='<%# DataBinder.Eval(Container.DataItem, "chima") %>' /></EditItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="零售价小计">
			<ItemTemplate><%# GetSaleSum(DataBinder.Eval(Container.DataItem, "ProductID").ToString(), DataBinder.Eval(Container.DataItem, "Num").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:EditCommandColumn EditText="修改" UpdateText="更新" CancelText="取消" HeaderText="操作" />
	</Columns>
</asp:DataGrid>
<asp:Button ID="Button1" runat="server" Text="删除所选" />
<asp:Button ID="Button2" runat="server" Text="提交订单" />
