<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_ArchieveTenders.aspx.cs" Inherits="Admin_ArchieveTenders" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Archived Tenders</h2>
<asp:GridView ID="grvArchieveTenders" runat="server" AllowPaging="true" OnPageIndexChanging="grvArchieveTenders_PageIndexChanging" />
</form>
</body>
</html>
