/*
 * Drives the company and buyer pages end to end: each must list only its own kind, page through
 * them, block an account through the edit row, and delete one.
 */
using Xunit;

[Collection("site")]
public class AccountTests
{
    readonly Site site;
    public AccountTests(Site site) { this.site = site; }

    [Theory]
    [InlineData("Admin_ManageCompany.aspx", "CompanyDetail", "Company", "Buyer")]
    [InlineData("ManageBuyer.aspx", "BuyerDetail", "Buyer", "Company")]
    public void Page_blocks_and_deletes_accounts_of_its_kind(string page, string view, string kind, string other)
    {
        // The other kind sits between the two rows of this kind, so Second One on page 2 with no
        // page 3 shows that the other kind is filtered out.
        site.Sql("delete from UserProfile; insert into UserProfile (UserType, Name, Email) values ('" + kind + "', 'First One', 'first@example.com'), ('"
            + other + "', 'Other Kind', 'other@example.com'), ('" + kind + "', 'Second One', 'second@example.com')");
        Browser b = site.Login();
        b.Get(page);
        Assert.Contains("First One", b.Html);
        b.Click(view, "Page$2");
        Assert.Contains("Second One", b.Html);
        Assert.DoesNotContain("Page$3", b.Html);

        b.ClickLink("Edit");
        // The checkbox posts "on", so Second One is saved as blocked; afterwards page 1 shows
        // nothing checked and page 2 shows it checked.
        b.ClickLink("Update", b.Name("chkIsBlock"), "on");
        Assert.Contains("Record Updated Successfully", b.Html);
        b.Get(page);
        Assert.DoesNotContain("checked", b.Html);
        b.Click(view, "Page$2");
        Assert.Contains("checked=\"checked\"", b.Html);

        b.ClickLink("Delete");
        Assert.Contains("Record deleted", b.Html);
        Assert.DoesNotContain("Second One", b.Html);
        Assert.Contains("First One", b.Html);
    }
}
