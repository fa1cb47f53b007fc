// Stand-in for the Microsoft.Web.WebView2 package, used where WebView2 cannot run.
using System.Text.RegularExpressions;

namespace Microsoft.Web.WebView2.Core;

public class CoreWebView2
{
    // Events are raised through the creating (UI) thread's context, as the real control raises them.
    private readonly SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
    private readonly List<Regex> filters = new();

    internal CoreWebView2()
    {
    }

    public CoreWebView2Settings Settings { get; } = new();

    internal string Source { get; private set; } = "about:blank";

    public event EventHandler<CoreWebView2NavigationStartingEventArgs>? NavigationStarting;
    public event EventHandler<CoreWebView2NavigationCompletedEventArgs>? NavigationCompleted;
    public event EventHandler<CoreWebView2WebResourceRequestedEventArgs>? WebResourceRequested;
    public event EventHandler<CoreWebView2WebMessageReceivedEventArgs>? WebMessageReceived;
#pragma warning disable CS0067 // Declared for the callers; nothing in the stand-in causes them.
    public event EventHandler<CoreWebView2NewWindowRequestedEventArgs>? NewWindowRequested;
    public event EventHandler<CoreWebView2PermissionRequestedEventArgs>? PermissionRequested;
    public event EventHandler<CoreWebView2DownloadStartingEventArgs>? DownloadStarting;
    public event EventHandler<CoreWebView2ProcessFailedEventArgs>? ProcessFailed;
#pragma warning restore CS0067

    // Stand-in only: the page's side of PostWebMessageAsJson, as there is no script engine.
    public event EventHandler<string>? WebMessagePosted;

    // Navigations are Document requests, which both contexts cover, so only the URI is matched.
    public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext) =>
        filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$"));

    public void PostWebMessageAsJson(string webMessageAsJson) => WebMessagePosted?.Invoke(this, webMessageAsJson);

    // Stand-in only: posts a message as the loaded page would through window.chrome.webview.postMessage.
    public void PostWebMessageFromPage(string webMessageAsJson) =>
        WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(Source, webMessageAsJson));

    public void Reload() => Navigate(Source);

    // The events follow after the caller returns, as in the real control.
    internal void Navigate(string uri) => context.Post(_ => RunNavigation(uri), null);

    private void RunNavigation(string uri)
    {
        CoreWebView2NavigationStartingEventArgs starting = new(uri);
        NavigationStarting?.Invoke(this, starting);
        if (starting.Cancel)
        {
            NavigationCompleted?.Invoke(this, new(false, CoreWebView2WebErrorStatus.OperationCanceled));
            return;
        }
        CoreWebView2WebResourceRequestedEventArgs requested = new(new CoreWebView2WebResourceRequest(uri));
        if (filters.Any(filter => filter.IsMatch(uri))) WebResourceRequested?.Invoke(this, requested);
        // A failed load shows its error page under the address it tried, as in the real control, so
        // Reload tries that address again.
        Source = uri;
        // With no network here, only a handler's response can load a document.
        NavigationCompleted?.Invoke(this, new(
            requested.Response?.StatusCode == 200,
            requested.Response is null ? CoreWebView2WebErrorStatus.CannotConnect : CoreWebView2WebErrorStatus.Unknown));
    }
}

// The real settings start enabled.
public class CoreWebView2Settings
{
    public bool AreDevToolsEnabled { get; set; } = true;
    public bool AreDefaultContextMenusEnabled { get; set; } = true;
    public bool IsStatusBarEnabled { get; set; } = true;
    public bool IsZoomControlEnabled { get; set; } = true;
    public bool AreBrowserAcceleratorKeysEnabled { get; set; } = true;
    public bool IsGeneralAutofillEnabled { get; set; } = true;
    public bool IsPasswordAutosaveEnabled { get; set; } = true;
}
