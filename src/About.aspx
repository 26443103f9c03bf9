<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.Master" Inherits="BingMapProjectDemo.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>Tìm đường và tìm tuyến trên bản đồ.</p>
</asp:Content>
