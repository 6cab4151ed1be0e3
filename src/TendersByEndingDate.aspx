<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TendersByEndingDate.aspx.cs" Inherits="Admin_TendersByEndingDate" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by Ending Date</h2>
From (yyyy-mm-dd) <asp:TextBox ID="txtEndFrom" runat="server" />
To <asp:TextBox ID="txtEndTo" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvEndDate" runat="server" AllowPaging="true" OnPageIndexChanging="grvEndDate_PageIndexChanging" />
</form>
</body>
</html>
