/*
 * Each test signs in as a seeded user through the site's pages and checks redirects, pages or
 * scraped numbers. The expected values come from the shared database: owner has hotels 1 to 12,
 * other has 13 and 14, admin sees all 14, and nohotel has none. Two tests change that database
 * with psql and put it back afterwards.
 */
using Xunit;

// One test breaks the database's lookups for a moment, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SignInTests
{
    [Fact]
    public void OwnerIsSentToTheHotelList() =>
        Assert.Equal("/OwnerHotelOffers.aspx", Browser.SignIn("owner").Location);

    [Fact]
    public void WrongPasswordGetsAMessage()
    {
        var b = new Browser();
        b.Get("/OwnerLogin.aspx");
        b.Post("/OwnerLogin.aspx", "txtUserName", "owner", "txtPassword", "wrong", "btnSignIn", "Sign In");
        // A null Location shows that the login page was rendered again instead of redirecting.
        Assert.Null(b.Location);
        Assert.Contains("Wrong user name or password", b.Page);
    }

    [Fact]
    public void SignOutAndAnyLaterVisitGoToSignIn()
    {
        var b = Browser.SignIn("owner");
        b.Get("/OwnerHotelOffers.aspx");
        // The banner button is posted by its full control name, and its text is sent as its value
        // so that the click handler runs.
        b.Post("/OwnerHotelOffers.aspx", "HotelBanner_owner1$btnLogin", "Sign Out");
        Assert.Equal("/OwnerLogin.aspx", b.Location);
        b.Get("/OwnerHotelOffers.aspx");
        Assert.Equal("/OwnerLogin.aspx", b.Location);
    }

    [Fact]
    public void OwnerWhoseRecordIsGoneIsSentToSignIn()
    {
        // The first delete lets the test run again after a failed run. Removing the record after
        // sign-in leaves the session pointing at a user that no longer exists.
        Browser.Sql("DELETE FROM Users WHERE \"UserName\" = 'gone'; INSERT INTO Users VALUES (DEFAULT, 'gone', 'gone', 'Owner', 1)");
        var b = Browser.SignIn("gone");
        Browser.Sql("DELETE FROM Users WHERE \"UserName\" = 'gone'");
        b.Get("/OwnerHotelOffers.aspx");
        Assert.Equal("/OwnerLogin.aspx", b.Location);
    }
}

public class HotelListTests
{
    [Fact]
    public void OwnerSeesOnlyTheirHotelsWithBannerPanelAndFooter()
    {
        var b = Browser.SignIn("other");
        var page = b.Get("/OwnerHotelOffers.aspx");
        Assert.Equal(["13", "14"], b.HotelIds());
        // Without the Singleline option, the dot cannot cross a newline, so the label and the Sign
        // Out button must be on one line.
        Assert.Matches("lblLogin\"[^>]*>2<.*value=\"Sign Out\"", page);
        Assert.Contains("Owner Control Panel", page);
        Assert.Contains("&copy; ONLINE HOTEL", page);
    }

    [Fact]
    public void OffersLinksCarryEachHotel()
    {
        var page = Browser.SignIn("other").Get("/OwnerHotelOffers.aspx");
        // Splitting on the link and subtracting one counts its occurrences: two occurrences give
        // three pieces, so hotel 13 has exactly two such links.
        Assert.Equal(2, page.Split("OpenModal(&#39;PromotionalOffers.aspx?HotelID=13&amp;HotelName=Sea+View&#39;,&#39;650px&#39;").Length - 1);
    }

    [Fact]
    public void PageTwoShowsTheEleventhHotelOn()
    {
        var b = Browser.SignIn("owner");
        b.Get("/OwnerHotelOffers.aspx");
        Assert.Equal(Browser.Range(1, 10), b.HotelIds());
        b.PageTwo("/OwnerHotelOffers.aspx");
        Assert.Equal(["11", "12"], b.HotelIds());
    }

    [Fact]
    public void AdminSeesEveryHotel()
    {
        var b = Browser.SignIn("admin");
        b.Get("/OwnerHotelOffers.aspx");
        b.PageTwo("/OwnerHotelOffers.aspx");
        Assert.Equal(Browser.Range(11, 14), b.HotelIds());
    }

    [Fact]
    public void FailedLookupsShowNoInternals()
    {
        var b = Browser.SignIn("owner");
        // Renaming the functions makes both lookups fail. The finally block restores the names
        // even if Get throws.
        Browser.Sql("ALTER FUNCTION Admin_OnlineOwnerCheck RENAME TO Broken_Check; ALTER FUNCTION Admin_ShowHotelById RENAME TO Broken_ById");
        try { b.Get("/OwnerHotelOffers.aspx"); }
        finally { Browser.Sql("ALTER FUNCTION Broken_Check RENAME TO Admin_OnlineOwnerCheck; ALTER FUNCTION Broken_ById RENAME TO Admin_ShowHotelById"); }
        Assert.Contains("Error: the owner could not be checked", b.Page);
        Assert.Contains("Error: the hotel list could not be loaded", b.Page);
        // PostgreSQL's missing-function text must not reach the page.
        Assert.DoesNotContain("does not exist", b.Page);
    }

    [Fact]
    public void OwnerWithoutHotelsIsTold() =>
        Assert.Contains("No Hotel Found!", Browser.SignIn("nohotel").Get("/OwnerHotelOffers.aspx"));

    [Fact]
    public void VisitWithoutReferrerIsNotAuthorised() =>
        Assert.Contains("You are not authorised to view ON-LINE Control Panel", Browser.SignIn("owner").Get("/OwnerHotelOffers.aspx", false));
}

public class AppOwnerHotelListTests
{
    const string List = "/App/Owner/ownerhoteloffers.aspx";

    static Browser SignIn(string user)
    {
        // The App pages use their own login page, and this helper also loads the list once, so
        // Page starts on page one.
        var b = Browser.SignIn(user, "/App/Owner/OwnerLogin.aspx?value=1");
        b.Get(List);
        return b;
    }

    [Fact]
    public void HotelsAreNumberedAcrossPages()
    {
        var b = SignIn("owner");
        Assert.Equal(Browser.Range(1, 10), b.SerialNumbers());
        Assert.Contains("OpenModal('../../PromotionalOffers.aspx?HotelID=1&amp;HotelName=Palace+01'", b.Page);
        b.PageTwo(List);
        // On page two, the numbering continues at 11 and 12 instead of starting again at 1.
        Assert.Equal(["11", "12"], b.SerialNumbers());
    }

    [Fact]
    public void NumbersHoldWhileAnotherOwnerLoadsTheList()
    {
        var pageTwos = new System.Collections.Concurrent.ConcurrentBag<string>();
        // Four owner browsers each post page two 25 times from the same page one, while four other
        // browsers reload the list. All 100 results must still read 11,12.
        Parallel.For(0, 8, i =>
        {
            var b = SignIn(i % 2 == 0 ? "owner" : "other");
            var pageOne = b.Page;
            for (int n = 0; n < 25; n++)
                if (i % 2 == 0) { b.Page = pageOne; b.PageTwo(List); pageTwos.Add(string.Join(",", b.SerialNumbers())); }
                else b.Get(List);
        });
        Assert.All(pageTwos, numbers => Assert.Equal("11,12", numbers));
    }

    [Fact]
    public void OwnerWithoutHotelsIsTold() =>
        Assert.Contains("You don't have a hotel to your name at the specified location", SignIn("nohotel").Page);

    [Fact]
    public void AccessStatusThreeShowsNoListAndNoError()
    {
        var page = SignIn("agent").Page;
        Assert.DoesNotContain("DGHotelList", page);
        Assert.DoesNotContain("Error", page);
        Assert.Contains("Sign Out", page);
    }

    [Fact]
    public void UnsignedVisitIsSentToSignIn()
    {
        var b = new Browser();
        b.Get(List);
        // The redirect comes back as a relative path, which the next Get follows by hand.
        Assert.Equal("/App/Owner/OwnerLogin.aspx", b.Location);
        Assert.Contains("txtPassword", b.Get(b.Location));
    }
}

public class PromotionalOffersTests
{
    [Fact]
    public void ShowsOnlyThatHotelsOffers()
    {
        // Hotel 1 has only the breakfast offer. Hotel 2, in the next test, has no offers at all.
        var page = new Browser().Get("/PromotionalOffers.aspx?HotelID=1&HotelName=Palace+01");
        Assert.Contains("Palace 01", page);
        Assert.Contains("Free breakfast", page);
        Assert.DoesNotContain("Airport pick-up", page);
    }

    [Fact]
    public void HotelWithoutOffersIsTold() =>
        Assert.Contains("No promotional offers for this hotel", new Browser().Get("/PromotionalOffers.aspx?HotelID=2&HotelName=Palace+02"));
}
