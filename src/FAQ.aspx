<%@ Page Language="C#" AutoEventWireup="true" CodeFile="FAQ.aspx.cs" Inherits="Admin_FAQ" %>
<html>
<body>
<h2>FAQ</h2>
<p>Companies post tenders on the portal; the admin keeps its lists and accounts and can browse every tender here.</p>
</body>
</html>
