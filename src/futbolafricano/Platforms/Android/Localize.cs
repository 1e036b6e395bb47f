/*
 * Android localization: reads the UI culture, and sets one culture for both formatting and UI
 * resource lookup.
 */
using futbolafricano.Localization;
using System.Globalization;

namespace futbolafricano.Platforms.Android;

public class Localize : ILocalize
{
    public CultureInfo GetCurrentCultureInfo()
    {
        return CultureInfo.CurrentUICulture;
    }

    public void SetLocale(CultureInfo ci)
    {
        CultureInfo.CurrentCulture = ci;
        CultureInfo.CurrentUICulture = ci;
    }
}
