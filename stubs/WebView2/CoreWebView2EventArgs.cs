// Stand-in for the Microsoft.Web.WebView2 package, used where WebView2 cannot run.
namespace Microsoft.Web.WebView2.Core;

public class CoreWebView2NavigationStartingEventArgs : EventArgs
{
    internal CoreWebView2NavigationStartingEventArgs(string uri) => Uri = uri;

    public string Uri { get; }
    public bool Cancel { get; set; }
}

public class CoreWebView2NavigationCompletedEventArgs : EventArgs
{
    internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, CoreWebView2WebErrorStatus webErrorStatus)
    {
        IsSuccess = isSuccess;
        WebErrorStatus = webErrorStatus;
    }

    public bool IsSuccess { get; }
    public CoreWebView2WebErrorStatus WebErrorStatus { get; }
}

public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
{
    internal CoreWebView2WebResourceRequestedEventArgs(CoreWebView2WebResourceRequest request) => Request = request;

    public CoreWebView2WebResourceRequest Request { get; }
    public CoreWebView2WebResourceResponse? Response { get; set; }
}

public class CoreWebView2WebResourceRequest
{
    internal CoreWebView2WebResourceRequest(string uri) => Uri = uri;

    public string Uri { get; }
    public CoreWebView2HttpRequestHeaders Headers { get; } = new();
}

public class CoreWebView2HttpRequestHeaders
{
    private readonly Dictionary<string, string> headers = new(StringComparer.OrdinalIgnoreCase);

    public bool Contains(string name) => headers.ContainsKey(name);

    public void SetHeader(string name, string value) => headers[name] = value;
}

public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
{
    internal CoreWebView2WebMessageReceivedEventArgs(string source, string webMessageAsJson)
    {
        Source = source;
        WebMessageAsJson = webMessageAsJson;
    }

    public string Source { get; }
    public string WebMessageAsJson { get; }
}

public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
{
    /// <summary>
    /// Always empty in this stub, unlike the real event args, which carry the address the page
    /// asked to open.
    /// </summary>
    public string Uri { get; } = string.Empty;
    public bool Handled { get; set; }
}

public class CoreWebView2PermissionRequestedEventArgs : EventArgs
{
    public CoreWebView2PermissionState State { get; set; }
}

public class CoreWebView2DownloadStartingEventArgs : EventArgs
{
    public bool Cancel { get; set; }
}

public class CoreWebView2ProcessFailedEventArgs : EventArgs
{
    public CoreWebView2ProcessFailedKind ProcessFailedKind { get; }
}

public enum CoreWebView2WebResourceContext
{
    All,
    Document,
}

/// <summary>
/// The real enum has many more statuses, so these members' numbers differ from the real ones;
/// compare by member, not by number.
/// </summary>
public enum CoreWebView2WebErrorStatus
{
    Unknown,
    CannotConnect,
    OperationCanceled,
}

public enum CoreWebView2PermissionState
{
    Default,
    Allow,
    Deny,
}

public enum CoreWebView2ProcessFailedKind
{
    BrowserProcessExited,
    RenderProcessExited,
}
