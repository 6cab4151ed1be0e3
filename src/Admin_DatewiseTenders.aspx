<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_DatewiseTenders.aspx.cs" Inherits="Admin_DatewiseTenders" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tenders Starting on a Date</h2>
<asp:GridView ID="grvDate" runat="server" AllowPaging="true" OnPageIndexChanging="grvDate_PageIndexChanging" />
</form>
</body>
</html>
