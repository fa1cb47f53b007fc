// Stand-in for the Microsoft.Web.WebView2 package, used where WebView2 cannot run (the real control
// paints through user32 and needs the Windows runtime).
using System.ComponentModel;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms;

public class WebView2 : Control, ISupportInitialize
{
    public bool AllowExternalDrop { get; set; } = true;

    public CoreWebView2CreationProperties? CreationProperties { get; set; }

    // No page is drawn, so the control shows only the colour the page would sit on.
    public Color DefaultBackgroundColor
    {
        get => BackColor;
        set => BackColor = value;
    }

    public double ZoomFactor { get; set; } = 1;

    // Null until EnsureCoreWebView2Async, as in the real control.
    public CoreWebView2 CoreWebView2 { get; private set; } = null!;

    public Uri Source
    {
        get => new(CoreWebView2?.Source ?? "about:blank");
        set => CoreWebView2.Navigate(value.AbsoluteUri);
    }

    // Finishes through the UI thread's queue, as the real control does, so reports posted before it
    // run first.
    public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
    {
        await Task.Yield();
        CoreWebView2 ??= new CoreWebView2();
    }

    void ISupportInitialize.BeginInit()
    {
    }

    void ISupportInitialize.EndInit()
    {
    }
}

public class CoreWebView2CreationProperties
{
}
