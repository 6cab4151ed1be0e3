/*
 * Site copies src to a temporary folder, runs the start script on it, waits until Home.aspx
 * answers and adds the default admin. Sql changes that copy's database between tests. Browser
 * sends requests while keeping cookies, the last page's HTML and its URL, and Post, Click and
 * ClickLink rebuild forms from that page. Dispose stops the server's process group and removes the
 * folder.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Classes marked [Collection("site")] share one Site, and xUnit runs them one after another, not
/// in parallel.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// Serves a copy of src/ with a fresh database of its own through the repo's start script, on other ports.
public class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:18080/";
    public readonly string Src, Dir;
    readonly Process server;

    public Site()
    {
        // Walks up from the test binaries until a folder holds the start script; that folder's src
        // is what gets served.
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start"))) root = Path.GetDirectoryName(root);
        Src = Path.Combine(root, "src");
        Dir = Directory.CreateTempSubdirectory("tender-site").FullName;
        foreach (string file in Directory.GetFiles(Src, "*", SearchOption.AllDirectories))
        {
            // Skips any existing database so the copy does not start from the source's data.
            if (file.EndsWith("tender.db")) continue;
            string copy = Path.Combine(Dir, Path.GetRelativePath(Src, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        // setsid puts the script at the head of a new process group whose id is its pid, so
        // Dispose can signal the whole group.
        var start = new ProcessStartInfo("setsid", "bash " + Path.Combine(root, "start"));
        start.Environment["SITE"] = Dir;
        start.Environment["PORT"] = "18080";
        start.Environment["FCGI_PORT"] = "19080";
        server = Process.Start(start);
        using var http = new HttpClient();
        // Polls once a second for up to 180 tries; a refused connection surfaces as an
        // AggregateException from Result and is ignored.
        for (int i = 0; i < 180; i++)
        {
            try { if (http.GetAsync(Url + "Home.aspx").Result.IsSuccessStatusCode) break; }
            catch (AggregateException) { }
            Thread.Sleep(1000);
        }
        Sql("insert into Admin values ('admin@example.com', 'secret')");
    }

    public void Sql(string sql)
    {
        // Each call runs the whole statement list in one sqlite3 process on the copy's database,
        // and a nonzero exit fails the calling test.
        var sqlite = new ProcessStartInfo("sqlite3");
        sqlite.ArgumentList.Add(Path.Combine(Dir, "App_Data", "tender.db"));
        sqlite.ArgumentList.Add(sql);
        using var p = Process.Start(sqlite);
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
    }

    public Browser Login(string email = "admin@example.com", string password = "secret")
    {
        var b = new Browser();
        // Loading Home first gives Post the form's hidden fields; the browser is returned whether
        // or not the login worked, with the outcome in Html.
        b.Get("Home.aspx");
        b.Post("txtEmail", email, "txtPassword", password, "btnLogin", "Login");
        return b;
    }

    public void Dispose()
    {
        // The leading minus makes kill target the process group, which stops the script's children
        // too.
        Process.Start("kill", "-TERM -- -" + server.Id).WaitForExit();
        server.WaitForExit();
        Directory.Delete(Dir, true);
    }
}

// Drives the site as a browser does: keeps the session cookie and posts each form back with its fields.
public class Browser
{
    /// <summary>
    /// Each browser has its own cookie container and so its own session.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site.Url) };
    public string Html = "";
    /// <summary>
    /// The final address after redirects, which Post sends the form to.
    /// </summary>
    public Uri Location;

    public string Get(string page) => Send(new HttpRequestMessage(HttpMethod.Get, page));

    // Posts the form back with these fields set: name, value, name, value, ...
    public string Post(params string[] set)
    {
        // Rebuilds the form as a browser would. It takes named inputs except submit buttons,
        // disabled fields and unchecked checkboxes, then each select's selected option, or its
        // first option when none is selected.
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string name = Attr(input.Value, "name"), type = Attr(input.Value, "type");
            if (name == null || type == "submit" || input.Value.Contains("disabled") || (type == "checkbox" && !input.Value.Contains("checked"))) continue;
            form[name] = Attr(input.Value, "value") ?? "";
        }
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
        {
            Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            form[select.Groups[1].Value] = (option.Success ? option : Regex.Match(select.Value, "<option value=\"([^\"]*)\"")).Groups[1].Value;
        }
        // Pairs override or add fields, so ("btnLogin", "Login") adds the button that a click
        // would send.
        for (int i = 0; i < set.Length; i += 2) form[set[i]] = set[i + 1];
        return Send(new HttpRequestMessage(HttpMethod.Post, Location) { Content = new FormUrlEncodedContent(form) });
    }

    /// <summary>
    /// __EVENTTARGET and __EVENTARGUMENT are the fields ASP.NET's __doPostBack fills; ("grvState",
    /// "Page$2") asks that grid for its second page.
    /// </summary>
    public string Click(string target, string argument, params string[] set) => Post(["__EVENTTARGET", target, "__EVENTARGUMENT", argument, .. set]);

    // Clicks the first link with this text that posts back (Edit, Update, Delete, ...).
    public string ClickLink(string text, params string[] set)
    {
        // Reads the two arguments from the link's __doPostBack call, whose quotes the page writes
        // as &#39;.
        Match link = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\">" + text + "</a>");
        Assert.True(link.Success, text + " link");
        return Click(link.Groups[1].Value, link.Groups[2].Value, set);
    }

    // The full name of the field whose name ends with this ID (a grid's TextBox1, ...).
    public string Name(string id) => Regex.Match(Html, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;

    string Send(HttpRequestMessage request)
    {
        HttpResponseMessage response = http.Send(request);
        Location = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return Html;
    }

    static string Attr(string tag, string name)
    {
        // The leading space keeps "name" from matching inside an attribute such as data-name;
        // values are HTML-decoded, and a missing attribute gives null.
        Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }
}
