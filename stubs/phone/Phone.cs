// Stand-in for the phone: it does what the MAUI platform of an Android phone does for the app, and no more.
using futbolafricano;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace phone;

public static class Phone
{
    /// <summary>
    /// Starts the app as the platform does, its preferences kept in the file at preferencesPath,
    /// and gives the page on the screen.
    /// </summary>
    public static Page Start(string preferencesPath)
    {
        // MAUI's net10.0 build has no platform to fill these, and no public setter.
        const BindingFlags internalStatic = BindingFlags.Static | BindingFlags.NonPublic;
        typeof(Preferences).GetMethod("SetDefault", internalStatic)!.Invoke(null, [new FilePreferences(preferencesPath)]);
        typeof(DeviceInfo).GetMethod("SetCurrent", internalStatic)!.Invoke(null, [new AndroidPhone()]);
        DispatcherProvider.SetCurrent(new UiThread());

        MauiApp mauiApp = MauiProgram.CreateMauiApp();
        IApplication app = mauiApp.Services.GetRequiredService<IApplication>();
        MauiContext context = new(mauiApp.Services);
        Window window = (Window)app.CreateWindow(new ActivationState(context));
        // ShellContent creates its page through the MauiContext it finds on the Window.
        window.Handler = new WindowHandler(context);
        Shell shell = (Shell)window.Page!;
        return (Page)((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
    }

    class WindowHandler(IMauiContext mauiContext) : IElementHandler
    {
        public object? PlatformView => null;
        public IElement? VirtualView { get; private set; }
        public IMauiContext? MauiContext => mauiContext;
        public void SetMauiContext(IMauiContext mauiContext) { }
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
        public void Invoke(string command, object? args = null) { }
        public void DisconnectHandler() => VirtualView = null;
    }

    /// <summary>
    /// The phone's UI thread: each action handed to it runs at once, on the thread that hands it.
    /// </summary>
    class UiThread : IDispatcherProvider, IDispatcher
    {
        public IDispatcher GetForCurrentThread() => this;
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException();
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    }

    class AndroidPhone : IDeviceInfo
    {
        public string Model => "phone stand-in";
        public string Manufacturer => "phone stand-in";
        public string Name => "phone stand-in";
        public string VersionString => "14";
        public Version Version => new(14, 0);
        public DevicePlatform Platform => DevicePlatform.Android;
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Virtual;
    }

    /// <summary>
    /// The phone's preference store, kept in a file so that values survive to the next start.
    /// Each value is read back as the type that Get asks for.
    /// </summary>
    class FilePreferences(string path) : IPreferences
    {
        readonly Dictionary<string, string> values = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))!
            : [];

        public bool ContainsKey(string key, string? sharedName) => values.ContainsKey(key);

        public void Remove(string key, string? sharedName)
        {
            values.Remove(key);
            Save();
        }

        public void Clear(string? sharedName)
        {
            values.Clear();
            Save();
        }

        public void Set<T>(string key, T value, string? sharedName)
        {
            values[key] = Convert.ToString(value, CultureInfo.InvariantCulture)!;
            Save();
        }

        public T Get<T>(string key, T defaultValue, string? sharedName)
        {
            return values.TryGetValue(key, out string? value)
                ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
        }

        void Save() => File.WriteAllText(path, JsonSerializer.Serialize(values));
    }
}
