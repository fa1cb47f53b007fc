// Stand-in for the Microsoft.Web.WebView2 package, used where WebView2 cannot run.
namespace Microsoft.Web.WebView2.Core;

public class CoreWebView2Environment
{
    private CoreWebView2Environment()
    {
    }

    // There is no browser process to start, so only the runtime folder's presence is checked.
    public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options) => Task.Run(() =>
    {
        if (!Directory.Exists(browserExecutableFolder)) throw new DirectoryNotFoundException("The WebView2 runtime folder was not found: " + browserExecutableFolder);
        Directory.CreateDirectory(userDataFolder);
        return new CoreWebView2Environment();
    });

    public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) =>
        new(content, statusCode, reasonPhrase, headers);
}

public class CoreWebView2EnvironmentOptions
{
    // The arguments would go to the browser process, which the stand-in does not start.
    public CoreWebView2EnvironmentOptions(string additionalBrowserArguments)
    {
    }

    public string Language { get; set; } = string.Empty;
}

public class CoreWebView2WebResourceResponse
{
    internal CoreWebView2WebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
    {
        Content = content;
        StatusCode = statusCode;
        ReasonPhrase = reasonPhrase;
        Headers = headers;
    }

    public Stream Content { get; }
    public int StatusCode { get; }
    public string ReasonPhrase { get; }
    // The real response parses the headers into an object; the stand-in keeps the text.
    public string Headers { get; }
}
