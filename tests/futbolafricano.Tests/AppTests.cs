/*
 * Tests that start the whole app through Phone.Start, each against its own preferences file, and
 * check what the screen and the saved preferences show afterwards. The constructor deletes that
 * file so the first Start in a test is a first start, and a second Start on the same file acts as
 * a restart that reads what the first one saved. The show-ads tests answer the app's request from
 * a local HttpListener and wait for the banners to follow the reply. The remaining tests cover the
 * competition picker, language choice, the loader and ad placement.
 */
using futbolafricano;
using futbolafricano.Admob;
using futbolafricano.Pages;
using futbolafricano.Platforms.Android;
using phone;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// App.ShowAds, Preferences and DependencyService are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace futbolafricano.Tests;

public class AppTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates an empty file; deleting it in the constructor makes FilePreferences
    /// see no file and start from an empty store.
    /// </summary>
    readonly string preferencesPath = Path.GetTempFileName();

    public AppTests()
    {
        File.Delete(preferencesPath);
        // Fixes the device culture so titles come out in English unless a test chooses another
        // culture.
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
    }

    public void Dispose()
    {
        // A show-ads request still on its way would be answered by the next test's server.
        App.ShowAdsRequest.Wait();
        File.Delete(preferencesPath);
    }

    Page Start() => Phone.Start(preferencesPath);

    static Picker CompetitionsPicker(Page page) => page.FindByName<Picker>("CompetitionsPicker");

    static List<WebView> Tables(Page page) => page.GetVisualTreeDescendants().OfType<WebView>().ToList();

    static List<BannerAd> Banners(Page page) => page.GetVisualTreeDescendants().OfType<BannerAd>().ToList();

    static string Url(WebView table) => ((UrlWebViewSource)table.Source).Url;

    /// <summary>
    /// Answers the app's one show-ads request on the URL of its resx with reply, once held is done
    /// or after five seconds.
    /// </summary>
    static HttpListener ShowAdsServer(string reply, Task? held = null)
    {
        HttpListener listener = new();
        listener.Prefixes.Add("http://localhost:8000/");
        listener.Start();
        // Only the first incoming request is awaited, so this server replies once per test.
        listener.GetContextAsync().ContinueWith(request => {
            held?.Wait(TimeSpan.FromSeconds(5));
            request.Result.Response.OutputStream.Write(Encoding.UTF8.GetBytes(reply));
            request.Result.Response.Close();
        });
        return listener;
    }

    /// <summary>
    /// SpinUntil returns false if the banners have not all matched within five seconds, because the
    /// visibility changes in a continuation that may run after Start returns; with no banners, All
    /// is true.
    /// </summary>
    static bool BannersShown(Page page, bool shown) =>
        SpinWait.SpinUntil(() => Banners(page).All(banner => banner.IsVisible == shown), TimeSpan.FromSeconds(5));

    [Fact]
    public void Start_ShowsPositionsPageInTheShellWithTheFirstCompetitionsTables()
    {
        Page page = Start();

        Assert.IsType<AppShell>(Application.Current!.Windows[0].Page);
        Assert.IsType<PositionsPage>(page);
        Assert.Equal("Positions", page.Title);
        Assert.Equal(0, CompetitionsPicker(page).SelectedIndex);
        Assert.Equal(4, Tables(page).Count);
        Assert.All(Tables(page), table => Assert.Contains("/cafchampionsleague/", Url(table)));
    }

    /// <summary>
    /// Replies "true!" and "false!x" set ShowAds to true and false; with a null reply no server
    /// listens, so the request fails and ShowAds must end up false.
    /// </summary>
    [Theory]
    [InlineData("true!", true)]
    [InlineData("false!x", false)]
    [InlineData(null, false)]
    public void ShowAds_FollowsTheServersReply_AndIsOffWhenTheRequestFails(string? reply, bool showAds)
    {
        using HttpListener? server = reply == null ? null : ShowAdsServer(reply);
        // Starting from the opposite value shows that the reply or the failure changed ShowAds,
        // not its earlier value.
        App.ShowAds = !showAds;

        Page page = Start();

        Assert.True(BannersShown(page, showAds));
        Assert.Equal(showAds, App.ShowAds);
    }

    [Fact]
    public void ShowAds_TheStartDoesNotWaitForTheReply()
    {
        // Holds the server's reply until the banners have been sampled, so the sample shows what
        // Start produced before any reply.
        TaskCompletionSource started = new();
        using HttpListener server = ShowAdsServer("false!", started.Task);
        App.ShowAds = true;

        Page page = Start();
        bool shownBeforeTheReply = Banners(page).All(banner => banner.IsVisible);
        started.SetResult();

        Assert.True(shownBeforeTheReply);
        Assert.True(BannersShown(page, false));
    }

    [Fact]
    public void FirstStart_WritesTheDefaults_AndLaterStartsKeepSavedValues()
    {
        Start();

        // A first start writes competition 0, the Europe/Paris time zone and time zone index 224.
        Assert.Equal(0, Preferences.Get("competitionindex", -1));
        Assert.Equal("Europe/Paris", Preferences.Get("timezone", ""));
        Assert.Equal(224, Preferences.Get("timezoneindex", -1));

        Preferences.Set("competitionindex", 4);
        Preferences.Set("timezone", "Africa/Lagos");
        Preferences.Set("timezoneindex", 10);
        // FilePreferences writes the file on each Set, so this restart reads the three values set
        // above.
        Start();

        Assert.Equal(4, Preferences.Get("competitionindex", -1));
        Assert.Equal("Africa/Lagos", Preferences.Get("timezone", ""));
        Assert.Equal(10, Preferences.Get("timezoneindex", -1));
    }

    [Theory]
    [InlineData("es", "en-US", "Posiciones")]
    [InlineData(null, "es-ES", "Posiciones")]
    public void Language_SavedPreferenceWinsOverTheDeviceCulture(string? saved, string device, string title)
    {
        // This first Start points Preferences at this test's file, so the Set below lands in the
        // file that the second Start reads.
        Start();
        if (saved != null) {
            Preferences.Set("language", saved);
        }
        CultureInfo.CurrentUICulture = new CultureInfo(device);

        Page page = Start();

        Assert.Equal(title, page.Title);
        // The culture after start is the saved language when there is one, otherwise the device
        // culture is kept.
        Assert.Equal(saved ?? device, CultureInfo.CurrentUICulture.Name);
    }

    [Theory]
    [InlineData(0, "37638 37639 37640 37641")]
    [InlineData(1, "37649 37651 37650 37652")]
    [InlineData(2, "")]
    [InlineData(3, "34588 34589 34590 34591 34592 34593 34594 34595 34596 34597 34598 34599")]
    [InlineData(4, "35559 35560 35561 35558 35562")]
    [InlineData(5, "37560 37561 37562 37563 37564 37566 37567 37559 37565")]
    public void ChoosingACompetition_ReplacesTheTables_AndIsSelectedAgainAfterARestart(int index, string stages)
    {
        Page page = Start();
        // Selecting a different index first makes the next assignment a real change even for index
        // 0, which is already selected at start.
        CompetitionsPicker(page).SelectedIndex = (index + 1) % 6;

        CompetitionsPicker(page).SelectedIndex = index;

        // Takes the digits after "stage=" in each table URL, in tree order; index 2 has no tables,
        // so the result is "".
        string Stages(Page page) => string.Join(" ", Tables(page).Select(table => Regex.Match(Url(table), @"stage=(\d+)").Groups[1].Value));
        Assert.Equal(stages, Stages(page));
        Assert.Equal(index, Preferences.Get("competitionindex", -1));

        page = Start();

        Assert.Equal(index, CompetitionsPicker(page).SelectedIndex);
        Assert.Equal(stages, Stages(page));
    }

    [Fact]
    public void NoSelection_KeepsTheTablesAndTheSavedChoice()
    {
        Page page = Start();

        // Clearing the selection with -1 leaves the four tables and the saved index 0 in place.
        CompetitionsPicker(page).SelectedIndex = -1;

        Assert.Equal(4, Tables(page).Count);
        Assert.Equal(0, Preferences.Get("competitionindex", -1));
    }

    [Fact]
    public void SetWebView_LoadsTheUrlAtThatSize_WithTheIndicatorRunningUntilNavigated()
    {
        // The widget is built on its own, without starting the app.
        WebViewWithLoader widget = new();
        widget.SetWebView("https://example.test/table", 320, 197);
        WebView webView = widget.GetVisualTreeDescendants().OfType<WebView>().Single();
        ActivityIndicator loader = widget.GetVisualTreeDescendants().OfType<ActivityIndicator>().Single();

        Assert.Equal("https://example.test/table", Url(webView));
        Assert.Equal((320, 197), (webView.WidthRequest, webView.HeightRequest));
        Assert.True(loader.IsRunning && loader.IsVisible);

        ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, webView.Source, Url(webView), WebNavigationResult.Success));

        // The Navigated handler set up in the constructor stops and hides the indicator.
        Assert.False(loader.IsRunning || loader.IsVisible);
    }

    [Fact]
    public void Banners_AMediumRectangleAboveThePickerAndABannerAtTheBottom()
    {
        Page page = Start();

        // Descendants come in visual tree order, so the first match is the top medium rectangle,
        // then the picker, and the last match is the bottom banner.
        List<IVisualTreeElement> order = page.GetVisualTreeDescendants().Where(e => e is BannerAd or Picker or WebView).ToList();
        Assert.Equal(AdSize.MediumRectangle, Assert.IsType<BannerAd>(order[0]).AdSize);
        Assert.IsType<Picker>(order[1]);
        Assert.Equal(AdSize.Banner, Assert.IsType<BannerAd>(order[^1]).AdSize);
    }

    [Fact]
    public void Start_RegistersTheInterstitialAd()
    {
        Start();

        // Start must both create the Android interstitial and register that same instance with
        // DependencyService.
        Assert.IsType<AdInterstitial>(App.adInterstitial);
        Assert.Same(App.adInterstitial, DependencyService.Get<IAdInterstitial>());
    }
}
