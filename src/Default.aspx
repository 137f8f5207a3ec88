<%@ Page Language="C#" MasterPageFile="~/Site.master" %>
<%@ Register TagPrefix="uc" TagName="ProductSearchBar" Src="~/UI/ProductSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductCatalogList" Src="~/UI/ProductCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoAreaList" Src="~/UI/ProductInfoAreaList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoAreaListTxt" Src="~/UI/ProductInfoAreaListTxt.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserLoginBox" Src="~/Member/UserLoginBox/UserLoginBox.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsInfoAreaList" Src="~/UI/NewsInfoAreaList.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsImgBox" Src="~/UI/NewsImgBox.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsInfoListImg" Src="~/UI/NewsInfoListImg.ascx" %>
<%@ Register TagPrefix="uc" TagName="SingleCatalogList" Src="~/UI/SingleCatalogList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
	<table width="100%">
	<tr>
		<td valign="top" width="220">
			<h3>会员登录</h3>
			<uc:UserLoginBox ID="UserLoginBox1" runat="server" URL="/member.aspx" />
			<h3>产品类别</h3>
			<uc:ProductCatalogList ID="ProductCatalogList1" runat="server" ColCount="1" />
			<h3>加盟连锁</h3>
			<uc:SingleCatalogList ID="SingleCatalogList1" runat="server" ColCount="1" />
		</td>
		<td valign="top">
			<uc:ProductSearchBar ID="ProductSearchBar1" runat="server" />
			<h3>最新产品</h3>
			<uc:ProductInfoAreaList ID="ProductInfoAreaList1" runat="server" InfoCount="8" />
			<h3>热卖产品</h3>
			<uc:ProductInfoAreaListTxt ID="ProductInfoAreaListTxt1" runat="server" InfoCount="6" ColCount="3" />
			<h3>图片新闻</h3>
			<uc:NewsImgBox ID="NewsImgBox1" runat="server" />
			<uc:NewsInfoListImg ID="NewsInfoListImg1" runat="server" InfoCount="4" />
			<h3>新闻中心</h3>
			<uc:NewsInfoAreaList ID="NewsInfoAreaList1" runat="server" DateStyle="1" />
		</td>
	</tr>
	</table>
</asp:Content>
