<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Admin_Homepage.aspx.cs" Inherits="Admin_Admin_Homepage" %>
<html>
<body>
<h2>Admin Home</h2>
<h3>Masters</h3>
<a href="Admin_State.aspx">States</a> | <a href="City.aspx">Cities</a> |
<a href="TenderCategory.aspx">Tender Categories</a> | <a href="Admin_TenderSubCategory.aspx">Tender Sub-Categories</a>
<h3>Accounts</h3>
<a href="Admin_ManageCompany.aspx">Companies</a> | <a href="ManageBuyer.aspx">Buyers</a> |
<a href="Admin_ChangePassword.aspx">Change Password</a>
<h3>Tenders</h3>
<a href="Admin_Tenders.aspx">All Tenders</a> | <a href="Admin_ActiveTenders.aspx">Active Tenders</a> |
<a href="Admin_ArchieveTenders.aspx">Archived Tenders</a> | <a href="Admin_TendersByCompany.aspx">By Company</a> |
<a href="TendersByCategory.aspx">By Category</a> | <a href="TendersByCity.aspx">By City</a> |
<a href="TendersByState.aspx">By State</a> | <a href="Admin_TendersByStartingDate.aspx">By Starting Date</a> |
<a href="TendersByEndingDate.aspx">By Ending Date</a>
<form action="Admin_SearchTender.aspx" method="get">Title <input type="text" name="Title" /> <input type="submit" value="Search" /></form>
<form action="Admin_DatewiseTenders.aspx" method="get">Starting on <input type="date" name="Udate" /> <input type="submit" value="Search" /></form>
<p><a href="Admin_Aboutus.aspx">About Us</a> | <a href="Contactus.aspx">Contact Us</a> | <a href="FAQ.aspx">FAQ</a></p>
</body>
</html>
