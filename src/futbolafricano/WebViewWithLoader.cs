namespace futbolafricano;

/// <summary>
/// A table page in a web view, with a loading indicator over it that runs until the page has loaded.
/// </summary>
public class WebViewWithLoader : ContentView
{
    readonly WebView webView = new();
    readonly ActivityIndicator loader = new() { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };

    public WebViewWithLoader()
    {
        webView.Navigated += (sender, e) => {
            loader.IsRunning = false;
            loader.IsVisible = false;
        };
        Content = new Grid { Children = { webView, loader } };
    }

    public void SetWebView(string url, int width, int height)
    {
        webView.WidthRequest = width;
        webView.HeightRequest = height;
        loader.IsRunning = true;
        loader.IsVisible = true;
        webView.Source = url;
    }
}
