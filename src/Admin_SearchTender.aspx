<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_SearchTender.aspx.cs" Inherits="Admin_SearchTender" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders by Title</h2>
<asp:GridView ID="grvTitle" runat="server" AllowPaging="true" OnPageIndexChanging="grvTitle_PageIndexChanging" />
</form>
</body>
</html>
