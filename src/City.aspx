<%@ Page Language="C#" AutoEventWireup="true" CodeFile="City.aspx.cs" Inherits="Admin_City" %>
<html>
<body>
<form id="form1" runat="server">
<h2>Cities</h2>
State <asp:DropDownList ID="ddlState" runat="server" />
City <asp:TextBox ID="txtCity" runat="server" />
<asp:Button ID="btnCity" runat="server" Text="Add" OnClick="btnCity_Click" />
<asp:Label ID="Label3" runat="server" />
<asp:GridView ID="grvCity" runat="server" AutoGenerateColumns="false" DataKeyNames="CityId" AllowPaging="true"
    OnPageIndexChanging="grvCity_PageIndexChanging" OnRowEditing="grvCity_RowEditing" OnRowUpdating="grvCity_RowUpdating"
    OnRowCancelingEdit="grvCity_RowCancelingEdit" OnRowDeleting="grvCity_RowDeleting">
<Columns>
<asp:TemplateField HeaderText="City">
<ItemTemplate><asp:Label ID="Label2" runat="server" Text='<%# Eval("CityName") %>' /></ItemTemplate>
<EditItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("CityName") %>' /></EditItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="State">
<ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("StateName") %>' /></ItemTemplate>
<EditItemTemplate><asp:DropDownList ID="DropDownList1" runat="server" /></EditItemTemplate>
</asp:TemplateField>
<asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
