<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TendersByCity.aspx.cs" Inherits="Admin_TendersByCity" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by City</h2>
City <asp:DropDownList ID="ddlCity" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvCity" runat="server" AllowPaging="true" OnPageIndexChanging="grvCity_PageIndexChanging" />
</form>
</body>
</html>
