<%@ Control Language="c#" AutoEventWireup="false" Codebehind="ProductCatalogList.ascx.cs" Inherits="PelroDor.UI.ProductCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
	<ItemTemplate><%# showtitle(DataBinder.Eval(Container.DataItem, "ID").ToString(), DataBinder.Eval(Container.DataItem, "CatalogName").ToString()) %>&nbsp;</ItemTemplate>
</asp:DataList>
<asp:DataList ID="Datalist2" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
	<HeaderTemplate><br />子类别：</HeaderTemplate>
	<ItemTemplate><%# showtitle2(DataBinder.Eval(Container.DataItem, "ID").ToString(), DataBinder.Eval(Container.DataItem, "CatalogName").ToString()) %>&nbsp;</ItemTemplate>
</asp:DataList>
