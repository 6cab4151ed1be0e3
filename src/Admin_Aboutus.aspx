<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Aboutus.aspx.cs" Inherits="Admin_Aboutus" %>
<html>
<body>
<h2>About Us</h2>
<p>The tender portal brings together companies that post tenders and buyers that look for them. This is its admin site.</p>
</body>
</html>
