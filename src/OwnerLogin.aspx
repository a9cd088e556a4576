<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OwnerLogin.aspx.cs" Inherits="OwnerLogin" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>|| ONLINE HOTEL ||</title>
    <link runat="server" href="~/style/mainstyle.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <div align="center" class="fieldname">
        User Name <asp:TextBox ID="txtUserName" runat="server" /><br />
        Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
        <asp:Button ID="btnSignIn" runat="server" Text="Sign In" OnClick="btnSignIn_Click" /><br />
        <asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
    </div>
    </form>
</body>
</html>
