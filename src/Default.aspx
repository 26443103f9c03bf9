<%@ Page Language="C#" Inherits="BingMapProjectDemo._Default" %>
<%@ Register TagPrefix="uc" TagName="huongdan" Src="~/huongdan.ascx" %>
<%@ Register TagPrefix="uc" TagName="lienhe" Src="~/lienhe.ascx" %>
<%@ Register TagPrefix="uc" TagName="didong" Src="~/didong.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>BingMapProjectDemo</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pn_tabmenutd" runat="server"><asp:ImageButton ID="td" runat="server" AlternateText="Tìm đường" OnClick="td_Click" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutd_hover" runat="server"><asp:ImageButton ID="td_hover" runat="server" AlternateText="Tìm đường" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutt" runat="server"><asp:ImageButton ID="tt" runat="server" AlternateText="Tìm tuyến" OnClick="tt_Click" /></asp:Panel>
        <asp:Panel ID="pn_tabmenutt_hover" runat="server"><asp:ImageButton ID="tt_hover" runat="server" AlternateText="Tìm tuyến" /></asp:Panel>
        <asp:Panel ID="pnSearchAddress" runat="server">Tìm địa chỉ</asp:Panel>
        <asp:Panel ID="pnSearchRoute" runat="server">Tìm tuyến đường</asp:Panel>
        <asp:Panel ID="pnLeftMenu" runat="server">
            <asp:LinkButton ID="lbtnDuongDi" runat="server" Text="Đường đi" OnClick="duongdi_Click" />
            <asp:LinkButton ID="LienHe" runat="server" Text="Liên hệ" OnClick="lienhe_Click" />
            <asp:LinkButton ID="lbtnDiDong" runat="server" Text="Di động" OnClick="didong_Click" />
            <asp:LinkButton ID="lbtnHuongDan" runat="server" Text="Hướng dẫn" OnClick="huongdan_Click" />
        </asp:Panel>
        <asp:Panel ID="pnLeftMenu2" runat="server">
            <asp:LinkButton ID="lbtnDuongDi2" runat="server" Text="Đường đi" OnClick="duongdi_Click" />
            <asp:LinkButton ID="LienHe2" runat="server" Text="Liên hệ" OnClick="lienhe_Click" />
            <asp:LinkButton ID="lbtnDiDong2" runat="server" Text="Di động" OnClick="didong_Click" />
            <asp:LinkButton ID="lbtnHuongDan2" runat="server" Text="Hướng dẫn" OnClick="huongdan_Click" />
        </asp:Panel>
        <% if (strLeftMenuSearch == "huongdan") { %><uc:huongdan ID="tabhuongdan" runat="server" /><% } %>
        <% if (strLeftMenuSearch == "lienhe") { %><uc:lienhe ID="tablienhe" runat="server" /><% } %>
        <% if (strLeftMenuSearch == "didong") { %><uc:didong ID="tabdidong" runat="server" /><% } %>
        <asp:Label ID="Label1" runat="server" />
        <asp:Panel ID="pnFootertd" runat="server">Tìm đường</asp:Panel>
        <asp:Panel ID="pnFootertt" runat="server">Tìm tuyến</asp:Panel>
    </form>
</body>
</html>
