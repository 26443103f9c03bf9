<%@ Page Title="Log In" Language="C#" MasterPageFile="~/Site.Master" Inherits="BingMapProjectDemo.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log In</h2>
    <asp:Login ID="LoginUser" runat="server" />
    <p><asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink> if you don't have an account.</p>
</asp:Content>
