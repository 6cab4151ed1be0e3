<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_Tenders.aspx.cs" Inherits="Admin_Tenders" %>
<html>
<body>
<form id="form1" runat="server">
<h2>All Tenders</h2>
<asp:Repeater ID="TenderDetails" runat="server"><ItemTemplate>
Title: <%# Eval("Title") %><br />Company: <%# Eval("CompanyName") %><br />Category: <%# Eval("CategoryName") %><br />
Sub-category: <%# Eval("SubCategoryName") %><br />City: <%# Eval("CityName") %><br />State: <%# Eval("StateName") %><br />
Starts: <%# Eval("StartDate") %><br />Ends: <%# Eval("EndDate") %><br />
</ItemTemplate></asp:Repeater>
<asp:LinkButton ID="lbtnFirst" runat="server" Text="First" OnClick="lbtnFirst_Click" />
<asp:LinkButton ID="lbtnPrevious" runat="server" Text="Previous" OnClick="lbtnPrevious_Click" />
<asp:LinkButton ID="lbtnNext" runat="server" Text="Next" OnClick="lbtnNext_Click" />
<asp:LinkButton ID="lbtnLast" runat="server" Text="Last" OnClick="lbtnLast_Click" />
<asp:Label ID="lblmsg" runat="server" />
</form>
</body>
</html>
