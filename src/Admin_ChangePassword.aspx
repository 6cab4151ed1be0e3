<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_ChangePassword.aspx.cs" Inherits="Admin_ChangePassword" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Change Password</h2>
Old password <asp:TextBox ID="txtOldpwd" runat="server" TextMode="Password" /><br />
New password <asp:TextBox ID="txtNewpwd" runat="server" TextMode="Password" /><br />
Confirm password <asp:TextBox ID="txtConfipwd" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnCP" runat="server" Text="Change" OnClick="btnCP_Click" />
<asp:Button ID="btnCP1" runat="server" Text="Clear" OnClick="btnCP1_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
