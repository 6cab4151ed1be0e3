<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TendersByState.aspx.cs" Inherits="Admin_TendersByState" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by State</h2>
State <asp:DropDownList ID="ddlState" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:GridView ID="grvState" runat="server" AllowPaging="true" OnPageIndexChanging="grvState_PageIndexChanging" />
</form>
</body>
</html>
