// The ad network's banner view is not part of this build: BannerAd has no handler that shows an ad.
namespace futbolafricano.Admob;

public enum AdSize
{
    Banner,
    MediumRectangle
}

/// <summary>
/// A banner ad of the given size, shown only while App.ShowAds holds.
/// </summary>
public class BannerAd : View
{
    public static readonly BindableProperty AdSizeProperty =
        BindableProperty.Create(nameof(AdSize), typeof(AdSize), typeof(BannerAd), AdSize.Banner);

    public AdSize AdSize
    {
        get => (AdSize)GetValue(AdSizeProperty);
        set => SetValue(AdSizeProperty, value);
    }

    public BannerAd()
    {
        IsVisible = App.ShowAds;
        // The show-ads reply may come after the banner is built; the banner then follows it on the
        // UI thread, before any later continuation of the request runs.
        App.ShowAdsRequest.ContinueWith(request => Dispatcher.Dispatch(() => IsVisible = App.ShowAds),
            TaskContinuationOptions.ExecuteSynchronously);
    }
}
