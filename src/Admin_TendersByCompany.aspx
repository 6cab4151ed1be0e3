<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_TendersByCompany.aspx.cs" Inherits="Admin_TendersByCompany" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by Company</h2>
Company <asp:TextBox ID="txtCompanyName" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvCompany" runat="server" AllowPaging="true" OnPageIndexChanging="grvCompany_PageIndexChanging" />
</form>
</body>
</html>
