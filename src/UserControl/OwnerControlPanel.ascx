<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OwnerControlPanel.ascx.cs" Inherits="UserControl_OwnerControlPanel" %>
<div class="fieldname">Owner Control Panel: <asp:HyperLink runat="server" NavigateUrl="~/OwnerHotelOffers.aspx" Text="My Hotels" /></div>
