/*
 * Each Browser holds one HttpClient with redirects turned off, so a redirect appears in Location
 * instead of being followed. Every Get or Post stores the response body in Page. Post and PageTwo
 * read the hidden fields and postback targets from that stored Page, and HotelIds and
 * SerialNumbers scrape it. Sql changes the database directly with psql.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

// A user's browser against the started site: keeps the session cookie, sends the referrer, posts forms back.
public class Browser
{
    static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080");
    readonly HttpClient http = new(new HttpClientHandler { AllowAutoRedirect = false });
    public string Page = "", Location;

    public string Get(string path, bool referrer = true) => Send(HttpMethod.Get, path, referrer, null);

    // Posts the last page's form back to path, with these fields.
    public string Post(string path, params string[] fields)
    {
        // The pattern picks up inputs whose name starts with two underscores, written as name,
        // then id, then value. Given fields add or replace entries, so ("txtUserName", "owner")
        // sets that one field. The fields must come in pairs.
        var form = Regex.Matches(Page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
        return Send(HttpMethod.Post, path, true, new FormUrlEncodedContent(form));
    }

    /// <summary>
    /// Posts the first DGHotelList postback target on the page as __EVENTTARGET. If the page has
    /// none, the target is sent empty.
    /// </summary>
    public string PageTwo(string path) =>
        Post(path, "__EVENTTARGET", Regex.Match(Page, "__doPostBack\\(&#39;(DGHotelList[^&]+)&#39;").Groups[1].Value);

    public static Browser SignIn(string user, string path = "/OwnerLogin.aspx")
    {
        var b = new Browser();
        b.Get(path);
        // The password is the user name itself.
        b.Post(path, "txtUserName", user, "txtPassword", user, "btnSignIn", "Sign In");
        return b;
    }

    public static void Sql(string command)
    {
        // The -tAc flags run the single command and print only unaligned rows. A non-zero exit
        // code throws.
        var psql = Process.Start("psql", ["-h", "127.0.0.1", "-p", Environment.GetEnvironmentVariable("PGPORT") ?? "5433",
            "-U", "postgres", "-tAc", command]);
        psql.WaitForExit();
        if (psql.ExitCode != 0) throw new Exception("psql failed");
    }

    string Send(HttpMethod method, string path, bool referrer, HttpContent content)
    {
        var request = new HttpRequestMessage(method, Site + path) { Content = content };
        // The referrer is the requested URL itself. Passing false sends no referrer at all.
        if (referrer) request.Headers.Referrer = new Uri(Site + path);
        var response = http.Send(request);
        // Location is null when the response is not a redirect.
        Location = response.Headers.Location?.ToString();
        return Page = response.Content.ReadAsStringAsync().Result;
    }

    public List<string> HotelIds() => Numbers(@"\[<b>(\d+)</b>\]");

    public List<string> SerialNumbers() => Numbers(@"<td>(\d+)</td>");

    List<string> Numbers(string pattern) => Regex.Matches(Page, pattern).Select(m => m.Groups[1].Value).ToList();

    /// <summary>
    /// The count is to - from + 1, so Range(11, 14) gives "11", "12", "13" and "14".
    /// </summary>
    public static List<string> Range(int from, int to) => Enumerable.Range(from, to - from + 1).Select(i => i.ToString()).ToList();
}
