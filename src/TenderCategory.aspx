<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TenderCategory.aspx.cs" Inherits="Admin_TenderCategory" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tender Categories</h2>
Category <asp:TextBox ID="txtCategory" runat="server" />
<asp:Button ID="btnCategory" runat="server" Text="Add" OnClick="btnCategory_Click" />
<asp:Label ID="Label2" runat="server" />
<asp:GridView ID="grvCategory" runat="server" AutoGenerateColumns="false" DataKeyNames="CategoryId" AllowPaging="true"
    OnPageIndexChanging="grvCategory_PageIndexChanging" OnRowEditing="grvCategory_RowEditing" OnRowUpdating="grvCategory_RowUpdating"
    OnRowCancelingEdit="grvCategory_RowCancelingEdit" OnRowDeleting="grvCategory_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="Category">
<ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("CategoryName") %>' /></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("CategoryName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
