/*
 * Sets up app-wide state before the first page appears: static ad settings and IDs, a background
 * request that decides whether ads show, stored defaults for competition and time zone, the
 * interstitial ad service and the display language. The constructor runs these steps in order and
 * builds AppShell last, so pages see the chosen culture and the shared static fields. ShowAds
 * starts true and can change later, once the remote reply arrives.
 */
using futbolafricano.Admob;
using futbolafricano.Localization;
using futbolafricano.Platforms.Android;
using System.Globalization;
using System.Net.Http.Headers;
using System.Net.Http;

namespace futbolafricano
{
    public partial class App : Application
    {
        public static int ScreenWidth { get; set; }
        public static int WebViewWidth = 320;
        public static int AddCounter = 1;
        public static int PagesLoadedTillShowAdd = 2;
        public static bool ShowAds = true;
        // Completes once the show-ads reply has set ShowAds.
        public static Task ShowAdsRequest = Task.CompletedTask;
        public static string BannerAndroidId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
        public static string BigBannerAndroidId = "YOUR_ANDROID_BIG_BANNER_AD_UNIT_ID";
        public static string InterstitialAndroidId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
        public static string BanneriOSId = "YOUR_IOS_BANNER_AD_UNIT_ID";
        public static string BigBanneriOSId = "YOUR_IOS_BIG_BANNER_AD_UNIT_ID";
        public static string InterstitialiOSId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
        public static string defaultTimeZone = "Europe/Paris";
        public static int defaultTimeZoneIndex = 224;
        public static string PrimaryColor = "4f8e3a";
        public static string SecondaryColor = "b8d1b0";
        public static string BackgroundColor = "e3e3e3";
        public static IAdInterstitial adInterstitial;
        
        public App()
        {
            InitializeComponent();

            // On platforms other than iOS and Android the URL stays empty, so no request is made,
            // ShowAds stays true and ShowAdsRequest stays already completed.
            string url = "";
            if (DeviceInfo.Platform == DevicePlatform.iOS) {
                url = AppResources.iOSShowAdsUrl;
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android) {
                url = AppResources.AndroidShowAdsUrl;
            }

            if (!url.Equals("")) {
                try {
                    HttpClient httpClient = new HttpClient();
                    // The reply is compared when it arrives, so the constructor does not wait for
                    // it; only the text before the first '!' is compared, so "false!x" turns ads off.
                    ShowAdsRequest = httpClient.GetStringAsync(url).ContinueWith(i => {
                        // Any reply other than exactly "false" shows ads, while a failed request
                        // turns them off, as a bad URL does in the catch below.
                        ShowAds = i.IsCompletedSuccessfully && !i.Result.Split('!')[0].Equals("false");
                    });
                }
                catch {
                    ShowAds = false;
                }
            }

            // Each default is written only when its key is missing, so a value saved in an earlier
            // run survives restarts.
            if (!Preferences.ContainsKey("competitionindex")) {
                Preferences.Set("competitionindex", 0);
            }

            if (!Preferences.ContainsKey("timezone")) {
                Preferences.Set("timezone", defaultTimeZone);
            }

            if (!Preferences.ContainsKey("timezoneindex")) {
                Preferences.Set("timezoneindex", defaultTimeZoneIndex);
            }

            // The service is registered and resolved once here, and that one instance is kept in
            // the static field for use anywhere in the app.
            DependencyService.Register<IAdInterstitial, AdInterstitial>();
            adInterstitial = DependencyService.Get<IAdInterstitial>();

            // This must come before the Get calls below, which resolve the registered type.
            DependencyService.Register<ILocalize, Localize>();

            if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.Android) {
                CultureInfo ci;
                // A saved language overrides the device culture; the "en" fallback is never
                // reached here, because the key was checked just before.
                if (Preferences.ContainsKey("language")) {
                    ci = new CultureInfo(Preferences.Get("language", "en"));
                }
                else {
                    ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
                }

                // This is set before MainPage is built, so resources the shell loads use this
                // culture; on other platforms the resource culture is left unchanged.
                AppResources.Culture = ci;
                DependencyService.Get<ILocalize>().SetLocale(ci);
            }

            MainPage = new AppShell();
        }

        protected async override void OnStart() {
        }

        protected override void OnSleep() {
        }

        protected override void OnResume() {
        }
    }
}
