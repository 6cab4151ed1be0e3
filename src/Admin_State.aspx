<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_State.aspx.cs" Inherits="Admin_State" %>
<html>
<body>
<form id="form1" runat="server">
<h2>States</h2>
State <asp:TextBox ID="txtState" runat="server" />
<asp:Button ID="btnState" runat="server" Text="Add" OnClick="btnState_Click" />
<asp:Label ID="Label2" runat="server" />
<asp:GridView ID="grvState" runat="server" AutoGenerateColumns="false" DataKeyNames="StateId" AllowPaging="true"
    OnPageIndexChanging="grvState_PageIndexChanging" OnRowEditing="grvState_RowEditing" OnRowUpdating="grvState_RowUpdating"
    OnRowCancelingEdit="grvState_RowCancelingEdit" OnRowDeleting="grvState_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="State">
<ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("StateName") %>' /></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("StateName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
