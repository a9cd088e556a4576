<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HotelFooter.ascx.cs" Inherits="UserControl_HotelFooter" %>
<div class="fieldname">&copy; ONLINE HOTEL</div>
