<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Home.aspx.cs" Inherits="Home" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Admin Login</h2>
E-mail <asp:TextBox ID="txtEmail" runat="server" /><br />
Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
<asp:Label ID="lblMsg" runat="server" />
</form>
</body>
</html>
