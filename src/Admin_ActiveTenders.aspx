<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_ActiveTenders.aspx.cs" Inherits="Admin_ActiveTenders" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Active Tenders</h2>
<asp:GridView ID="grvActiveTenders" runat="server" AllowPaging="true" OnPageIndexChanging="grvActiveTenders_PageIndexChanging" />
</form>
</body>
</html>
