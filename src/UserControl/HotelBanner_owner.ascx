<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HotelBanner_owner.ascx.cs" Inherits="UserControl_HotelBanner_owner" %>
<table width="100%" class="fieldname" style="background-color:#284775; color:White;"><tr>
    <td align="left"><b>ONLINE HOTEL</b></td>
    <td align="right"><asp:Label ID="lblLogin" runat="server" /> <asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" /></td>
</tr></table>
<asp:Label ID="lblMsg" runat="server" />
