// Stand-in for the phone's screen: prints the page as text, and a competition's number typed in
// picks it in the picker as a tap would. An empty line or the end of input quits.
using futbolafricano;
using futbolafricano.Admob;
using phone;

Page page = Phone.Start(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "preferences.json"));
Picker picker = (Picker)page.FindByName("CompetitionsPicker");
Print(page);
// The show-ads reply may come after the first print: the page is printed again once the banners follow it.
if (!App.ShowAdsRequest.IsCompleted) {
    _ = App.ShowAdsRequest.ContinueWith(request => Print(page), TaskContinuationOptions.ExecuteSynchronously);
}

string? line;
while (!string.IsNullOrEmpty(line = Console.ReadLine())) {
    if (int.TryParse(line, out int index) && index >= 0 && index < picker.Items.Count) {
        picker.SelectedIndex = index;
        Print(page);
    }
}

static void Print(Element element)
{
    switch (element) {
        case Page page:
            Console.WriteLine($"== {page.Title} ==");
            break;
        case BannerAd ad:
            Console.WriteLine(ad.IsVisible ? $"[ad {ad.AdSize}]" : $"[ad {ad.AdSize}: hidden]");
            break;
        case Picker picker:
            for (int i = 0; i < picker.Items.Count; i++) {
                Console.WriteLine($"{(i == picker.SelectedIndex ? ">" : " ")} {i} {picker.Items[i]}");
            }
            break;
        case WebView webView:
            Console.WriteLine($"table {webView.WidthRequest}x{webView.HeightRequest} {((UrlWebViewSource)webView.Source).Url}");
            break;
    }
    foreach (Element child in ((IVisualTreeElement)element).GetVisualChildren()) {
        Print(child);
    }
}
