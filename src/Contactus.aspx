<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Contactus.aspx.cs" Inherits="Admin_Contactus" %>
<html>
<body>
<h2>Contact Us</h2>
<p>Companies and buyers reach the portal's team through the portal's own pages.</p>
</body>
</html>
