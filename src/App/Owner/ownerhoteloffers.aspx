<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ownerhoteloffers.aspx.cs" Inherits="OwnerHotelOffers" %>
<%@ Register Src="~/UserControl/HotelBanner_owner.ascx" TagName="HotelBanner_owner" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/OwnerControlPanel.ascx" TagName="OwnerControlPanel" TagPrefix="uc1" %>
<%@ Register Src="~/UserControl/HotelFooter.ascx" TagName="HotelFooter" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>|| ONLINE HOTEL ||</title>
    <link href="../../style/mainstyle.css" type="text/css" rel="stylesheet" />
    <script type="text/javascript" src="../../jsclass/dhtmlwindow.js"></script>
    <link href="../../style/modal.css" type="text/css" rel="stylesheet" />
    <script type="text/javascript" src="../../jsclass/modal.js"></script>
</head>
<body oncontextmenu="return false;">
    <form id="form1" runat="server">
    <div align="center" style="padding-right:10px; padding-left:10px;">
        <uc1:HotelBanner_owner ID="HotelBanner_owner1" runat="server" />
        <uc1:OwnerControlPanel ID="OwnerControlPanel1" runat="server" />
        <asp:Label ID="lblMsg" runat="server" CssClass="fieldname" Font-Names="Verdana" Font-Size="9pt" ForeColor="Blue" />
        <asp:HyperLink ID="HyperLink1" runat="server" CssClass="font" NavigateUrl="~/QuickPayment.aspx" Visible="False" Text="Click Here" />
        <asp:DataGrid ID="DGHotelList" runat="server" AllowPaging="True" AutoGenerateColumns="False" PageSize="10"
            CssClass="fieldname" Font-Names="Verdana" Font-Size="9pt" Width="610px" CellPadding="4" GridLines="None"
            HorizontalAlign="Center" OnPageIndexChanged="DGHotelList_PageIndexChanged">
            <PagerStyle Mode="NumericPages" Position="TopAndBottom" HorizontalAlign="Right" ForeColor="Navy" />
            <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <ItemStyle BackColor="#F7F6F3" />
            <Columns>
                <asp:BoundColumn HeaderText="Sl No" />
                <asp:TemplateColumn HeaderText="Hotel Image">
                    <ItemTemplate>
                        <span style="font-size:8pt">[<b><%# Eval("HotelID") %></b>]</span><br />
                        <a class="font" href="javascript:OpenModal('<%# "../../PromotionalOffers.aspx?HotelID=" + Eval("HotelID") + "&amp;HotelName=" + Server.UrlEncode((string)Eval("HotelName")).Replace("%", "%25") %>','650px','330px')">
                        <asp:Image ID="Image1" runat="server" ImageUrl='<%# Eval("ImageURL2") %>' Height="49px" Width="52px" BorderStyle="Outset" BorderWidth="1px"
                            class="effect1" onmousedown="this.className='effect3'" onmouseover="this.className='effect'" onmouseout="this.className='effect1'" /></a>
                    </ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Hotel Name">
                    <ItemTemplate><%# Server.HtmlEncode((string)Eval("HotelName")) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn>
                    <ItemTemplate>
                        <input type="button" onclick="javascript:OpenModal('<%# "../../PromotionalOffers.aspx?HotelID=" + Eval("HotelID") + "&amp;HotelName=" + Server.UrlEncode((string)Eval("HotelName")) %>','650px','330px')" value="Promotional Offers" style="width: 125px" />
                    </ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="HotelID" Visible="False" />
                <asp:BoundColumn DataField="Active" HeaderText="Active" Visible="False" />
            </Columns>
        </asp:DataGrid>
        <uc1:HotelFooter ID="HotelFooter1" runat="server" />
    </div>
    </form>
</body>
</html>
