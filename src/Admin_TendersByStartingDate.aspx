<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_TendersByStartingDate.aspx.cs" Inherits="Admin_TendersByStartingDate" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by Starting Date</h2>
From (yyyy-mm-dd) <asp:TextBox ID="txtStartFrom" runat="server" />
To <asp:TextBox ID="txtStartTo" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvStartDate" runat="server" AllowPaging="true" OnPageIndexChanging="grvStartDate_PageIndexChanging" />
</form>
</body>
</html>
