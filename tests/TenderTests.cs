/*
 * Seeds the Tender table with known rows and checks what each tender page lists, how it pages and
 * how the record navigator moves. The dates that decide active or archived come from Day, relative
 * to today, so the split holds whenever the tests run.
 */
using Xunit;

[Collection("site")]
public class TenderTests
{
    readonly Site site;
    public TenderTests(Site site) { this.site = site; }

    /// <summary>
    /// Today plus the given number of days, as yyyy-MM-dd; Day(-1) is yesterday.
    /// </summary>
    static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

    // Puts in these tenders (Title, Pid, CategoryId, CityId, StartDate, EndDate) in place of any others,
    // with companies 901 and 902, categories 921 and 922, cities 911 and 912 (in states 901 and 902), and sub-category 901.
    void Seed(IEnumerable<string> tenders) => site.Sql("delete from Tender;"
        + " insert or replace into State values (901, 'North'), (902, 'South'); insert or replace into City values (911, 'Northtown', 901), (912, 'Southtown', 902);"
        + " insert or replace into TenderCategory values (921, 'Works'), (922, 'Supplies'); insert or replace into TenderSubCategory values (901, 'Roads', 921);"
        + " insert or replace into UserProfile values (901, 'Company', 'Acme Works', 'acme@example.com', 0), (902, 'Company', 'Zenith Ltd', 'zenith@example.com', 0);"
        + " insert into Tender (Title, Pid, CategoryId, CityId, StartDate, EndDate, SubCategoryId) values " + string.Join(", ", tenders.Select(t => "(" + t + ", 901)")));

    /// <summary>
    /// Worked from the three seeded rows. Road repair is company 901, category 921, city 911 in
    /// state 901; it starts first and ends in 10 days. Bridge paint is company 902, category 922,
    /// city 912; it starts second and ended yesterday. Road signs is company 902, category 921,
    /// city 912; it starts last and ends today. So state 901 reaches only Road repair, and the
    /// start range covering the first two start days includes both ends.
    /// </summary>
    public static TheoryData<string, string[], string> Filters => new()
    {
        { "Admin_ActiveTenders.aspx", [], "Road repair, Road signs" },
        { "Admin_ArchieveTenders.aspx", [], "Bridge paint" },
        { "Admin_DatewiseTenders.aspx?Udate=2026-03-05", [], "Bridge paint" },
        { "Admin_SearchTender.aspx?Title=road", [], "Road repair, Road signs" },
        { "Admin_TendersByCompany.aspx", ["txtCompanyName", "zen"], "Bridge paint, Road signs" },
        { "Admin_TendersByStartingDate.aspx", ["txtStartFrom", "2026-03-01", "txtStartTo", "2026-03-05"], "Road repair, Bridge paint" },
        { "TendersByEndingDate.aspx", ["txtEndFrom", Day(-1), "txtEndTo", Day(0)], "Bridge paint, Road signs" },
        { "TendersByCategory.aspx", ["ddlCategory", "921"], "Road repair, Road signs" },
        { "TendersByCity.aspx", ["ddlCity", "912"], "Bridge paint, Road signs" },
        { "TendersByState.aspx", ["ddlState", "901"], "Road repair" },
    };

    [Theory]
    [MemberData(nameof(Filters))]
    public void Page_lists_the_tenders_it_selects(string page, string[] search, string shown)
    {
        Seed(["'Road repair', 901, 921, 911, '2026-03-01', '" + Day(10) + "'",
              "'Bridge paint', 902, 922, 912, '2026-03-05', '" + Day(-1) + "'",
              "'Road signs', 902, 921, 912, '2026-03-10', '" + Day(0) + "'"]);
        Browser b = site.Login();
        b.Get(page);
        // Search pages need their fields and button posted; pages opened by query string already
        // show their rows.
        if (search.Length > 0) b.Post([.. search, "btnSearch", "Search"]);
        foreach (string title in new[] { "Road repair", "Bridge paint", "Road signs" })
        {
            // Each title must appear exactly when expected and as a whole cell, so extra rows fail
            // the test as well as missing ones.
            Assert.Equal(shown.Contains(title), b.Html.Contains("<td>" + title + "</td>"));
        }
    }

    // Twelve active tenders (Lot) and twelve archived (Old): the second page of each grid starts at its eleventh.
    public static TheoryData<string, string, string[], string> Grids => new()
    {
        { "Admin_ActiveTenders.aspx", "grvActiveTenders", [], "Lot" },
        { "Admin_ArchieveTenders.aspx", "grvArchieveTenders", [], "Old" },
        { "Admin_DatewiseTenders.aspx?Udate=2026-05-01", "grvDate", [], "Lot" },
        { "Admin_SearchTender.aspx?Title=o", "grvTitle", [], "Lot" },
        { "Admin_TendersByCompany.aspx", "grvCompany", ["txtCompanyName", "acme"], "Lot" },
        { "Admin_TendersByStartingDate.aspx", "grvStartDate", ["txtStartFrom", "2026-05-01", "txtStartTo", "2026-05-01"], "Lot" },
        { "TendersByEndingDate.aspx", "grvEndDate", ["txtEndFrom", Day(-1), "txtEndTo", Day(30)], "Lot" },
        { "TendersByCategory.aspx", "grvCategory", ["ddlCategory", "921"], "Lot" },
        { "TendersByCity.aspx", "grvCity", ["ddlCity", "911"], "Lot" },
        { "TendersByState.aspx", "grvState", ["ddlState", "901"], "Lot" },
    };

    /// <summary>
    /// Zero-padded numbers keep Lot 01 and Lot 11 apart and in order. All 24 rows share company,
    /// category, city and start date, and differ only in end date.
    /// </summary>
    void SeedLots() => Seed(Enumerable.Range(1, 12).Select(i => "'Lot " + i.ToString("00") + "', 901, 921, 911, '2026-05-01', '" + Day(30) + "'")
        .Concat(Enumerable.Range(1, 12).Select(i => "'Old " + i.ToString("00") + "', 901, 921, 911, '2026-05-01', '" + Day(-1) + "'")));

    [Theory]
    [MemberData(nameof(Grids))]
    public void Grid_pages_through_what_it_selects(string page, string grid, string[] search, string lot)
    {
        SeedLots();
        Browser b = site.Login();
        b.Get(page);
        if (search.Length > 0) b.Post([.. search, "btnSearch", "Search"]);
        b.Click(grid, "Page$2");
        // Lot 11 without Lot 01 means ten rows a page in insertion order; for Title=o all 24 rows
        // match because LIKE ignores case, with the Lot rows first.
        Assert.Contains("<td>" + lot + " 11</td>", b.Html);
        Assert.DoesNotContain("<td>" + lot + " 01</td>", b.Html);
    }

    [Fact]
    public void All_tenders_go_one_at_a_time()
    {
        // Shows one tender per page over all 24 seeded rows, so the last page is 24, which holds
        // Old 12.
        SeedLots();
        Browser b = site.Login();
        b.Get("Admin_Tenders.aspx");
        Assert.Contains("Page:1", b.Html);
        // North< includes the bracket so it matches the state cell, not Northtown.
        foreach (string name in new[] { "Lot 01", "Acme Works", "Works", "Roads", "Northtown", "North<", "2026-05-01", Day(30) })
        {
            Assert.Contains(name, b.Html);
        }
        // Previous on the first record and Next on the last show a message instead of moving.
        Assert.Contains("This is First Record", b.Click("lbtnPrevious", ""));
        Assert.Contains("Lot 02", b.Click("lbtnNext", ""));
        Assert.Contains("Page:24", b.Click("lbtnLast", ""));
        Assert.Contains("Old 12", b.Html);
        Assert.Contains("This is Last record", b.Click("lbtnNext", ""));
        Assert.Contains("Old 11", b.Click("lbtnPrevious", ""));
        Assert.Contains("Page:1", b.Click("lbtnFirst", ""));
    }
}
