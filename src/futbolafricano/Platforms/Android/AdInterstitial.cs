// The interstitial ad of the ad network, which is not part of this build: it holds no ad.
using futbolafricano.Admob;

namespace futbolafricano.Platforms.Android;

public class AdInterstitial : IAdInterstitial
{
}
