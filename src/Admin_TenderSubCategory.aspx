<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Admin_TenderSubCategory.aspx.cs" Inherits="Admin_TenderSubCategory" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Tender Sub-Categories</h2>
Category <asp:DropDownList ID="ddlCategory" runat="server" />
Sub-category <asp:TextBox ID="txtSubCategory" runat="server" />
<asp:Button ID="btnSubCategory" runat="server" Text="Add" OnClick="btnSubCategory_Click" />
<asp:Label ID="Label3" runat="server" />
<asp:GridView ID="grvSubCategory" runat="server" AutoGenerateColumns="false" DataKeyNames="SubCategoryId" AllowPaging="true"
    OnPageIndexChanging="grvSubCategory_PageIndexChanging" OnRowEditing="grvSubCategory_RowEditing" OnRowUpdating="grvSubCategory_RowUpdating"
    OnRowCancelingEdit="grvSubCategory_RowCancelingEdit" OnRowDeleting="grvSubCategory_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="Sub-category">
<ItemTemplate><asp:Label ID="Label2" runat="server" Text='<%# Eval("SubCategoryName") %>' /></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("SubCategoryName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="Category">
<ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("CategoryName") %>' /></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="DropDownList1" runat="server" /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
