namespace futbolafricano.Localization;

/// <summary>
/// Gives the AppResources string named by Text in AppResources.Culture, or Text itself where there is none.
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension<string>
{
    public string Text { get; set; } = "";

    public string ProvideValue(IServiceProvider serviceProvider)
    {
        return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
    }

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
