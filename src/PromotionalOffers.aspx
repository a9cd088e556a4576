<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PromotionalOffers.aspx.cs" Inherits="PromotionalOffers" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>|| ONLINE HOTEL ||</title>
    <link runat="server" href="~/style/mainstyle.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <div align="center" class="fieldname">
        <b><asp:Label ID="lblHotelName" runat="server" /></b>
        <asp:DataGrid ID="DGOffers" runat="server" AutoGenerateColumns="False" CellPadding="4" Width="600px">
            <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <Columns><asp:BoundColumn DataField="Offer" HeaderText="Promotional Offers" /></Columns>
        </asp:DataGrid>
        <asp:Label ID="lblMsg" runat="server" />
    </div>
    </form>
</body>
</html>
