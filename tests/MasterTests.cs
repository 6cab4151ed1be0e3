/*
 * Runs one add, edit and delete cycle on each of the four master pages, each against its own
 * emptied table.
 */
using Xunit;

[Collection("site")]
public class MasterTests
{
    readonly Site site;
    public MasterTests(Site site) { this.site = site; }

    // Each page adds, edits and deletes rows of one table; City and sub-category rows also pick a row of a parent table from a list.
    [Theory]
    [InlineData("Admin_State.aspx", "State", "State", null, null)]
    [InlineData("TenderCategory.aspx", "Category", "TenderCategory", null, null)]
    [InlineData("City.aspx", "City", "City", "ddlState", "State")]
    [InlineData("Admin_TenderSubCategory.aspx", "SubCategory", "TenderSubCategory", "ddlCategory", "TenderCategory")]
    public void Page_adds_edits_and_deletes_rows(string page, string name, string table, string list, string parent)
    {
        // The child table is emptied before its parent, which is refilled with 901 North and 902
        // South so the lists hold known values.
        site.Sql("delete from " + table + (parent == null ? "" : "; delete from " + parent + "; insert into " + parent + " values (901, 'North'), (902, 'South')"));
        Browser b = site.Login();
        b.Get(page);
        // The spread adds the parent list field only for City and sub-category: Alpha goes under
        // North and Beta under South.
        b.Post(["txt" + name, "Alpha", "btn" + name, "Add", .. list == null ? [] : new[] { list, "901" }]);
        b.Post(["txt" + name, "Beta", "btn" + name, "Add", .. list == null ? [] : new[] { list, "902" }]);
        Assert.Contains(name + " Inserted", b.Html);
        Assert.Contains(">Alpha<", b.Html);
        Assert.Contains(">Beta<", b.Html);

        b.ClickLink("Edit");
        if (list != null) Assert.Contains("<option selected=\"selected\" value=\"901\">North", b.Html);
        b.ClickLink("Update", [b.Name("TextBox1"), "Gamma", .. list == null ? [] : new[] { b.Name("DropDownList1"), "902" }]);
        Assert.Contains(name + " updated", b.Html);
        // For child tables the parent cell must directly follow Gamma's, which shows the edit
        // moved it to South.
        Assert.Matches(list == null ? ">Gamma<" : ">Gamma</span></td><td><span[^>]*>South<", b.Html);

        // Delete$1 is the grid's second row counting from zero, which is Beta.
        b.Click("grv" + name, "Delete$1");
        Assert.Contains(name + " deleted", b.Html);
        Assert.DoesNotContain(">Beta<", b.Html);
        Assert.Contains(">Gamma<", b.Html);
    }
}
