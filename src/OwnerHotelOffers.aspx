<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OwnerHotelOffers.aspx.cs" Inherits="OwnerHotelOffers" %>
