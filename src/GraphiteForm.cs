using System.ComponentModel;

namespace YTPlayer;

/// <summary>
/// The borderless, dark base window of the program's forms.
/// </summary>
public class GraphiteForm : Form
{
    public GraphiteForm()
    {
        FormBorderStyle = FormBorderStyle.None;
        BackColor = GraphiteTheme.Background;
        ForeColor = GraphiteTheme.Text;
        DoubleBuffered = true;
    }

    protected bool IsInDesigner => DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;

    // Mono's Control has no DeviceDpi; with AutoScaleMode.Dpi this is the screen DPI (96 at 100 %).
    public new int DeviceDpi => (int)CurrentAutoScaleDimensions.Width;

    protected virtual bool UseRoundedWindowRegion => true;

    /// <summary>
    /// The MouseDown handler of title labels and panels: the window follows the cursor while the left
    /// button stays down on the sender, which has the mouse capture until then.
    /// </summary>
    protected void DragWindow(object? sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left || WindowState != FormWindowState.Normal || sender is not Control control) return;
        Size offset = new(Cursor.Position.X - Location.X, Cursor.Position.Y - Location.Y);
        void Follow(object? s, MouseEventArgs args)
        {
            // A release that never arrived (capture lost) ends the drag on the next move.
            if (args.Button != MouseButtons.Left) Release(s, args);
            else Location = Cursor.Position - offset;
        }
        void Release(object? s, MouseEventArgs args)
        {
            control.MouseMove -= Follow;
            control.MouseUp -= Release;
        }
        control.MouseMove += Follow;
        control.MouseUp += Release;
    }

    protected void UpdateWindowRegion()
    {
        Region? old = Region;
        if (UseRoundedWindowRegion && WindowState == FormWindowState.Normal && Width > 0 && Height > 0)
        {
            using var path = GraphiteTheme.RoundedRectangle(new(0, 0, Width, Height), 10 * DeviceDpi / 96f);
            Region = new(path);
        }
        else
        {
            Region = null;
        }
        old?.Dispose();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        UpdateWindowRegion();
    }
}
