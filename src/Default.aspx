<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoAreaList" Src="~/orderForm/orderForm/Areas/ShopProduct_Pc/ProductInfoAreaList.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsInfoAreaList" Src="~/UI/PelroDor/NewsInfoAreaList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<h3>最新产品</h3>
	<uc:ProductInfoAreaList ID="ProductInfoAreaList1" runat="server" InfoCount="8" />
	<h3>新闻中心</h3>
	<uc:NewsInfoAreaList ID="NewsInfoAreaList1" runat="server" DateStyle="1" />
</asp:Content>
