/*
 * Checks login, the session gate on every page, the home page's links and search forms, the static
 * pages and the password change.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class BaseTests
{
    readonly Site site;
    public BaseTests(Site site) { this.site = site; }

    [Fact]
    public void Login_opens_the_home_page_and_a_wrong_password_is_refused()
    {
        Browser b = site.Login(password: "wrong");
        Assert.Contains("Login failed", b.Html);
        // The browser still holds the refused page, so this post reuses its hidden fields; the
        // redirect is followed, which leaves Location on the homepage.
        b.Post("txtEmail", "admin@example.com", "txtPassword", "secret", "btnLogin", "Login");
        Assert.Equal("/Admin_Admin_Homepage.aspx", b.Location.AbsolutePath);
    }

    [Fact]
    public void Every_page_sends_a_visitor_without_a_session_to_Home()
    {
        Browser admin = site.Login();
        // Reads the pages from the source folder, not from the copy; each new Browser has no
        // cookie and so no session.
        foreach (string page in Directory.GetFiles(site.Src, "*.aspx"))
        {
            var b = new Browser();
            b.Get(Path.GetFileName(page));
            Assert.Equal("/Home.aspx", b.Location.AbsolutePath);

            // So does a postback of the page from a browser whose session has ended (Udate is the date-wise page's).
            admin.Get(Path.GetFileName(page) + "?Udate=2026-01-01");
            // Copying the logged-in page into a cookieless browser turns its post into a postback
            // whose session is gone.
            b = new Browser { Html = admin.Html, Location = admin.Location };
            b.Post();
            Assert.Equal("/Home.aspx", b.Location.AbsolutePath);
        }
    }

    [Fact]
    public void Home_links_every_admin_page_and_sends_its_two_searches()
    {
        Browser b = site.Login();
        string home = b.Html;
        var links = Regex.Matches(home, "href=\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
        foreach (string page in Directory.GetFiles(site.Src, "*.aspx").Select(Path.GetFileName))
        {
            // Skips Home and the homepage, and also the two pages reached through the GET search
            // forms that are checked below.
            if (page is "Home.aspx" or "Admin_Admin_Homepage.aspx" or "Admin_SearchTender.aspx" or "Admin_DatewiseTenders.aspx") continue;
            Assert.Contains(page, links);
        }
        foreach (string link in links)
        {
            b.Get(link);
            Assert.Equal("/" + link, b.Location.AbsolutePath);
            Assert.Contains("<h2>", b.Html);
        }
        // Regex . does not match a newline, so each form tag and its input must share one line of
        // the home page.
        Assert.Matches("action=\"Admin_SearchTender.aspx\" method=\"get\">.*name=\"Title\"", home);
        Assert.Matches("action=\"Admin_DatewiseTenders.aspx\" method=\"get\">.*name=\"Udate\"", home);
    }

    [Fact]
    public void Static_pages_show_their_headings()
    {
        Browser b = site.Login();
        Assert.Contains("<h2>About Us</h2>", b.Get("Admin_Aboutus.aspx"));
        Assert.Contains("<h2>Contact Us</h2>", b.Get("Contactus.aspx"));
        Assert.Contains("<h2>FAQ</h2>", b.Get("FAQ.aspx"));
    }

    [Fact]
    public void Change_password_needs_the_old_one()
    {
        // A second admin is used so that the default admin's password stays unchanged for the
        // other tests sharing the site.
        site.Sql("insert into Admin values ('second@example.com', 'old')");
        Browser b = site.Login("second@example.com", "old");
        b.Get("Admin_ChangePassword.aspx");
        b.Post("txtOldpwd", "wrong", "txtNewpwd", "new", "txtConfipwd", "new", "btnCP", "Change");
        Assert.Contains("Password not Changed", b.Html);
        b.Post("txtOldpwd", "old", "txtNewpwd", "new", "txtConfipwd", "new", "btnCP", "Change");
        Assert.Contains("Password Successfully Changed", b.Html);
        // After the change, the old password is refused and the new one logs in.
        Assert.Contains("Login failed", site.Login("second@example.com", "old").Html);
        Assert.Equal("/Admin_Admin_Homepage.aspx", site.Login("second@example.com", "new").Location.AbsolutePath);
    }
}
