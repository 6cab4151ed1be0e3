<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TendersByCategory.aspx.cs" Inherits="Admin_TendersByCategory" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by Category</h2>
Category <asp:DropDownList ID="ddlCategory" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvCategory" runat="server" AllowPaging="true" OnPageIndexChanging="grvCategory_PageIndexChanging" />
</form>
</body>
</html>
