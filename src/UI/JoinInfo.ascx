<%@ Control Language="c#" AutoEventWireup="false" Codebehind="JoinInfo.ascx.cs" Inherits="PelroDor.UI.JoinInfo" %>
<table id="joinform">
	<tr>
		<td>姓　　名：</td>
		<td><asp:TextBox ID="realname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="realname" ErrorMessage="请填写姓名" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>联系电话：</td>
		<td><asp:TextBox ID="tel1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tel1" ErrorMessage="请填写联系电话" Display="Dynamic" /></td>
	</tr>
	<tr>
		<td>传　　真：</td>
		<td><asp:TextBox ID="tel2" runat="server" /></td>
	</tr>
	<tr>
		<td>手　　机：</td>
		<td><asp:TextBox ID="mobile" runat="server" /></td>
	</tr>
	<tr>
		<td>电子邮件：</td>
		<td><asp:TextBox ID="email" runat="server" /></td>
	</tr>
	<tr>
		<td>所在城市：</td>
		<td>
			<asp:DropDownList ID="city" runat="server">
				<asp:ListItem Value="北京">北京</asp:ListItem>
				<asp:ListItem Value="上海">上海</asp:ListItem>
				<asp:ListItem Value="广州">广州</asp:ListItem>
				<asp:ListItem Value="深圳">深圳</asp:ListItem>
				<asp:ListItem Value="其他">其他</asp:ListItem>
			</asp:DropDownList>
		</td>
	</tr>
	<tr>
		<td>联系地址：</td>
		<td><asp:TextBox ID="address" runat="server" Width="300" /></td>
	</tr>
	<tr>
		<td>邮　　编：</td>
		<td><asp:TextBox ID="zip" runat="server" /></td>
	</tr>
	<tr>
		<td>经营方式：</td>
		<td>
			<asp:RadioButtonList ID="businesstype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
				<asp:ListItem Value="1">加盟店</asp:ListItem>
				<asp:ListItem Value="2">代理商</asp:ListItem>
				<asp:ListItem Value="3">店中店</asp:ListItem>
			</asp:RadioButtonList>
			<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="businesstype" ErrorMessage="请选择经营方式" Display="Dynamic" />
		</td>
	</tr>
	<tr>
		<td>开店时间：</td>
		<td>
			<asp:RadioButtonList ID="opentime" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
				<asp:ListItem Value="1">一个月内</asp:ListItem>
				<asp:ListItem Value="2">三个月内</asp:ListItem>
				<asp:ListItem Value="3">半年内</asp:ListItem>
				<asp:ListItem Value="4">半年以上</asp:ListItem>
			</asp:RadioButtonList>
			<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="opentime" ErrorMessage="请选择开店时间" Display="Dynamic" />
		</td>
	</tr>
	<tr>
		<td>了解途径：</td>
		<td>
			<asp:RadioButtonList ID="liaojie" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
				<asp:ListItem Value="1">网络</asp:ListItem>
				<asp:ListItem Value="2">报刊杂志</asp:ListItem>
				<asp:ListItem Value="3">朋友介绍</asp:ListItem>
				<asp:ListItem Value="4">其他</asp:ListItem>
			</asp:RadioButtonList>
			<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="liaojie" ErrorMessage="请选择了解途径" Display="Dynamic" />
		</td>
	</tr>
	<tr>
		<td>对品牌的看法：</td>
		<td>
			<asp:RadioButtonList ID="kanfa" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
				<asp:ListItem Value="1">很有信心</asp:ListItem>
				<asp:ListItem Value="2">比较看好</asp:ListItem>
				<asp:ListItem Value="3">还需了解</asp:ListItem>
			</asp:RadioButtonList>
			<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="kanfa" ErrorMessage="请选择对品牌的看法" Display="Dynamic" />
		</td>
	</tr>
	<tr>
		<td>其他说明：</td>
		<td><asp:TextBox ID="txt" runat="server" TextMode="MultiLine" Rows="5" Width="300" /></td>
	</tr>
	<tr>
		<td></td>
		<td><asp:Button ID="Button1" runat="server" Text="提交申请" /></td>
	</tr>
</table>
