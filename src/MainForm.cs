/*
 * Hosts a YouTube player page inside a WebView2 control and drives it from WinForms controls by
 * exchanging JSON web messages. MainForm_Load restores saved settings and window geometry, then
 * InitializeBrowserAsync prepares the runtime, serves the player page from an embedded resource
 * under a fixed HTTPS host and navigates to it. After the page reports "apiReady", LoadSelected
 * posts a "load" command with a fresh token, and later page messages whose token differs are
 * ignored, so replies for an earlier video cannot change state. Button handlers post commands
 * through Send, snapshots from the page update the timeline, volume and mute, and SetControls
 * recomputes which controls are enabled after each change. The form also has no native frame, so
 * WndProc restores resizing at its edges, and the video area is kept at 16:9.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace YTPlayer;

public partial class MainForm : GraphiteForm
{
    /// <summary>
    /// Virtual host for the player page; the request filter, the navigation check and the
    /// message-source check all compare against URLs built from this name.
    /// </summary>
    internal const string AppHost = "ytplayer.example";
    internal const string AppOrigin = "https://ytplayer.example";

    /// <summary>
    /// Cancelled in MainForm_FormClosing and Dispose; its token is passed to
    /// PortableRuntime.PrepareAsync so runtime preparation stops when the form goes away.
    /// </summary>
    private readonly CancellationTokenSource lifetime = new();
    private readonly ConfigurationStore configuration;
    /// <summary>
    /// Replaced by the loaded configuration in MainForm_Load and written back by SaveSettings.
    /// </summary>
    private PlayerSettings settings = new();
    private VideoEntry? selected;
    /// <summary>
    /// Identifies the current video load; LoadSelected and clearing the selection replace it, Send
    /// includes it in every command, and HandleMessage drops tokened messages that carry any other
    /// value.
    /// </summary>
    private string token = Guid.NewGuid().ToString("N");
    /// <summary>
    /// Set when the page reports "apiReady"; LoadSelected does nothing until it is true.
    /// </summary>
    private bool apiReady;
    /// <summary>
    /// Set by a "ready" message for the current token and cleared by new loads and failures; Send
    /// posts nothing while it is false.
    /// </summary>
    private bool videoReady;
    /// <summary>
    /// Prevents a second InitializeBrowserAsync from overlapping one that is still awaiting.
    /// </summary>
    private bool initializing;
    private bool closing;
    /// <summary>
    /// True while a snapshot writes the volume slider, so VolumeSlider_VolumeChanged returns early
    /// instead of sending the value back.
    /// </summary>
    private bool syncing;
    /// <summary>
    /// Set by SetFailure; until the next LoadSelected, HandleMessage still applies only "snapshot",
    /// "state" and "ready" messages.
    /// </summary>
    private bool playerFailed;
    /// <summary>
    /// When true, Play reloads the selected link with autoplay instead of resuming, so playback
    /// starts again at the link's start time.
    /// </summary>
    private bool restartOnPlay = true;
    private bool interactiveResize;
    /// <summary>
    /// Last state code from the page, -1 before any; ApplyState treats 0 as ended, 1 as playing, 2
    /// as paused, 3 as loading and 5 as ready.
    /// </summary>
    private int playerState = -1;
    private double position;
    private double duration;

    [DllImport("dwmapi.dll")]
    private static extern int DwmSetWindowAttribute(IntPtr window, int attribute, ref int value, int size);

    /// <summary>
    /// Runs on the CoreWebView2 after all handlers are attached and just before navigation; hidden
    /// from designer serialization.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal Action<Microsoft.Web.WebView2.Core.CoreWebView2>? ConfigureBrowserForTests { get; set; }

    /// <summary>
    /// Replaces the BrowserProfile folder under PortableRuntime.DataRoot when creating the WebView2
    /// environment.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal string? BrowserProfileForTests { get; set; }

    public MainForm()
        : this(null)
    {
    }

    /// <summary>
    /// Uses the given store when one is passed, otherwise Configuration.json beside the executable;
    /// in the designer it returns before the icon and control state are set.
    /// </summary>
    internal MainForm(ConfigurationStore? store)
    {
        InitializeComponent();
        string fullPath = Application.ExecutablePath;
        string folder = Path.GetDirectoryName(fullPath)!;
        configuration = store ?? new(Path.Combine(folder, "Configuration.json"));
        // An empty size means no maximum, so maximizing is limited only by MaximizedBounds.
        MaximumSize = Size.Empty;
        if (IsInDesigner) return;
        Icon = Icon.ExtractAssociatedIcon(fullPath);
        SetControls();
        FitVideo();
    }

    /// <summary>
    /// Adds the sizing style outside the designer; WndProc then suppresses the visible frame while
    /// edge resizing stays available.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams parameters = base.CreateParams;
            if (!IsInDesigner) parameters.Style |= 0x00040000; // WS_SIZEBOX: still resizable without a visible frame
            return parameters;
        }
    }

    /// <summary>
    /// The flag is changed before UpdateWindowRegion in OnResizeBegin and OnResizeEnd, so the
    /// rounded region is dropped during a drag resize and reapplied when it ends.
    /// </summary>
    protected override bool UseRoundedWindowRegion => !interactiveResize;

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        if (IsInDesigner) return;
        ConfigureNativeFrame();
    }

    /// <summary>
    /// Writes the two DWM attributes named in the comments below; called when the handle is created
    /// and again after DWM composition changes.
    /// </summary>
    private void ConfigureNativeFrame()
    {
        int on = 1;
        DwmSetWindowAttribute(Handle, 2, ref on, sizeof(int)); // DWMWA_NCRENDERING_POLICY
        int transparent = -2;
        DwmSetWindowAttribute(Handle, 34, ref transparent, sizeof(int)); // DWMWA_BORDER_COLOR: DWMWA_COLOR_NONE
    }

    protected override void OnResizeBegin(EventArgs e)
    {
        interactiveResize = true;
        UpdateWindowRegion();
        base.OnResizeBegin(e);
    }

    protected override void OnResizeEnd(EventArgs e)
    {
        interactiveResize = false;
        UpdateWindowRegion();
        base.OnResizeEnd(e);
    }

    /// <summary>
    /// The saved size is applied before the location test, so the 80 by 80 pixel overlap check uses
    /// the restored size; a window saved almost entirely off every screen keeps the default
    /// placement. The selection is matched by name ignoring case, the 0 to 100 volume becomes a 0
    /// to 1 slider value, and any load warning is shown before the browser starts.
    /// </summary>
    private async void MainForm_Load(object sender, EventArgs e)
    {
        if (IsInDesigner) return;
        settings = configuration.Load(out string? loadWarning);
        Size = settings.WindowSize;
        if (Screen.AllScreens.Any(screen => Rectangle.Intersect(screen.WorkingArea, new Rectangle(settings.Location, Size)).Width >= 80 &&
                                            Rectangle.Intersect(screen.WorkingArea, new Rectangle(settings.Location, Size)).Height >= 80))
            Location = settings.Location;
        FitInitialVideoArea();
        selected = settings.Videos.Find(video => video.Name.Equals(settings.Selected, StringComparison.OrdinalIgnoreCase));
        VolumeSlider.Volume = settings.Volume / 100f;
        UpdateHeading();
        UpdateVolume();
        if (loadWarning is not null) GraphiteMessageDialog.ShowMessage(this, loadWarning, MessageBoxIcon.Warning, false);
        await InitializeBrowserAsync();
    }

    /// <summary>
    /// Each await is followed by a closing check because the form may have started closing while
    /// the await was pending. Progress callbacks run on the UI thread, since the Progress instance
    /// is created there.
    /// </summary>
    internal async Task InitializeBrowserAsync()
    {
        if (IsInDesigner || initializing || closing) return;
        initializing = true;
        RetryBt.Visible = false;
        try
        {
            string userDataFolder;
            try
            {
                userDataFolder = await PortableRuntime.PrepareAsync(new Progress<string>(message =>
                {
                    if (!closing) SetStatus(message);
                }), lifetime.Token);
                if (closing) return;
                SetStatus("Starting web viewer…");
                // The autoplay flag lets the page start playback without a user gesture; the
                // profile lives under DataRoot unless a test supplies another folder.
                var environment = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(
                    userDataFolder,
                    BrowserProfileForTests ?? Path.Combine(PortableRuntime.DataRoot, "BrowserProfile"),
                    new Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions("--autoplay-policy=no-user-gesture-required") { Language = "en-US" });
                if (closing) return;
                await Browser.EnsureCoreWebView2Async(environment);
                if (closing) return;
                var core = Browser.CoreWebView2;
                // Turns off developer tools, context menus, the status bar, zoom, browser shortcut
                // keys, autofill and password saving.
                core.Settings.AreDevToolsEnabled = false;
                core.Settings.AreDefaultContextMenusEnabled = false;
                core.Settings.IsStatusBarEnabled = false;
                core.Settings.IsZoomControlEnabled = false;
                core.Settings.AreBrowserAcceleratorKeysEnabled = false;
                core.Settings.IsGeneralAutofillEnabled = false;
                core.Settings.IsPasswordAutosaveEnabled = false;
                // Only the document request for the player page is answered from the embedded
                // resource; no-store stops WebView2 from caching that response.
                core.AddWebResourceRequestedFilter($"https://{AppHost}/player.html", Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.Document);
                core.WebResourceRequested += (_, e) =>
                {
                    if (e.Request.Uri == $"https://{AppHost}/player.html")
                    {
                        e.Response = environment.CreateWebResourceResponse(
                            PortableRuntime.OpenResource("YTPlayer.Player.html"),
                            200, "OK", "Content-Type: text/html; charset=utf-8\r\nCache-Control: no-store");
                    }
                };
                core.WebMessageReceived += Browser_WebMessageReceived;
                core.NavigationStarting += Browser_NavigationStarting;
                // Cancelled navigations are not reported; any other failed navigation becomes a
                // failure with Retry.
                core.NavigationCompleted += (_, e) =>
                {
                    if (!e.IsSuccess && !closing && e.WebErrorStatus != Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.OperationCanceled)
                        SetFailure($"Unable to load the player: {e.WebErrorStatus}");
                };
                // Popups never open inside the viewer; OpenWebLink launches only http and https
                // links.
                core.NewWindowRequested += (_, e) =>
                {
                    e.Handled = true;
                    OpenWebLink(e.Uri);
                };
                // Every permission request is denied and every download is cancelled.
                core.PermissionRequested += (_, e) => e.State = Microsoft.Web.WebView2.Core.CoreWebView2PermissionState.Deny;
                core.DownloadStarting += (_, e) => e.Cancel = true;
                core.ProcessFailed += (_, e) =>
                {
                    if (!closing) SetFailure($"WebView2 stopped unexpectedly ({e.ProcessFailedKind}). Close and reopen YTPlayer.");
                };
                core.AddWebResourceRequestedFilter("https://www.youtube.com/*", Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.All);
                // Both WebResourceRequested handlers receive requests from both filters; this one
                // does not check the URI and adds a Referer only when the request lacks one.
                core.WebResourceRequested += (_, e) =>
                {
                    // YouTube uses this HTTP Referer as its Embedded Player
                    // application identification for this local host.
                    if (!e.Request.Headers.Contains("Referer"))
                        e.Request.Headers.SetHeader("Referer", $"https://{AppHost}/");
                };
                ConfigureBrowserForTests?.Invoke(core);
                SetStatus("Connecting to YouTube…");
                // Navigation comes last so that the filters and handlers are in place before the
                // first request.
                Browser.Source = new Uri($"https://{AppHost}/player.html");
            }
            catch (OperationCanceledException) when (closing)
            {
            }
            catch (Exception ex)
            {
                // Other start-up errors become a failure with Retry; cancellation while closing is
                // ignored.
                if (!closing) SetFailure($"Unable to start WebView2. {ex.Message}");
            }
        }
        finally
        {
            // Clears the reentry flag on every path, including the early returns, so Retry can run
            // the start-up again.
            initializing = false;
            if (!closing) SetControls();
        }
    }

    /// <summary>
    /// Only top-level navigation to the player page over HTTPS on the app host proceeds; any other
    /// URL is cancelled and handed to OpenWebLink.
    /// </summary>
    private void Browser_NavigationStarting(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs e)
    {
        if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri? uri) &&
            uri.Scheme == Uri.UriSchemeHttps && uri.Host == AppHost && uri.AbsolutePath == "/player.html")
            return;
        e.Cancel = true;
        OpenWebLink(e.Uri);
    }

    /// <summary>
    /// Relative URLs and schemes other than http and https are ignored; a failed launch shows an
    /// error status but does not set the failure state or show Retry.
    /// </summary>
    private void OpenWebLink(string value)
    {
        if (!Uri.TryCreate(value, UriKind.Absolute, out Uri? uri) ||
            uri.Scheme is not ("https" or "http")) return;
        try
        {
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            SetStatus($"Unable to open the browser: {ex.Message}", true);
        }
    }

    /// <summary>
    /// Messages are accepted only from the player page; values of the wrong JSON type raise the
    /// caught exceptions and become a failure with Retry.
    /// </summary>
    private void Browser_WebMessageReceived(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
    {
        if (closing || e.Source != $"https://{AppHost}/player.html") return;
        try { HandleMessage(e.WebMessageAsJson); }
        catch (JsonException) { SetFailure("Invalid response from the player. Click Retry."); }
        catch (InvalidOperationException) { SetFailure("Invalid response from the player. Click Retry."); }
        catch (FormatException) { SetFailure("Invalid response from the player. Click Retry."); }
    }

    /// <summary>
    /// "apiReady" and "connectionError" are handled without a token check; every other kind must
    /// carry the current token. Example: a "state" message from a video loaded before the last
    /// LoadSelected has an old token and returns without any change.
    /// </summary>
    internal void HandleMessage(string json)
    {
        using JsonDocument document = JsonDocument.Parse(json);
        JsonElement message = document.RootElement;
        string kind = message.GetProperty("kind").GetString() ?? string.Empty;
        if (kind == "apiReady")
        {
            apiReady = true;
            RetryBt.Visible = false;
            if (selected is not null) LoadSelected(false);
            else SetStatus("Add a link in Videos to get started.");
            SetControls();
            return;
        }
        if (kind == "connectionError")
        {
            apiReady = false;
            SetFailure(message.GetProperty("message").GetString() ?? "Unable to connect to YouTube.");
            return;
        }

        if (message.GetProperty("token").GetString() != token) return;
        if (playerFailed && kind is not ("snapshot" or "state" or "ready")) return;
        switch (kind)
        {
            case "ready":
                videoReady = true;
                // With no playing or paused state yet, the status reflects the load mode: a load
                // without autoplay leaves restartOnPlay true and shows "Ready to play", and an
                // autoplay load shows "Loading video…".
                SetStatus(playerState == 1 ? "Playing…" : playerState == 2 ? "Paused" : restartOnPlay ? "Ready to play" : "Loading video…");
                break;
            case "state":
                ApplyState(message.GetProperty("state").GetInt32());
                break;
            case "snapshot":
                ApplyState(message.GetProperty("state").GetInt32());
                // Finite turns NaN, infinite and negative numbers into 0 before they reach the
                // seek bar and labels.
                position = Finite(message.GetProperty("position").GetDouble());
                duration = Finite(message.GetProperty("duration").GetDouble());
                SeekBar.Position = position;
                SeekBar.Duration = duration;
                SeekBar.BufferedFraction = ReadBufferedFraction(message);
                PositionLabel.Text = FormatTime(position);
                DurationLabel.Text = duration > 0 ? FormatTime(duration) : "--:--";
                string title = message.GetProperty("title").GetString() ?? string.Empty;
                if (title.Length > 0)
                {
                    VideoNameLabel.Text = title;
                    ToolTips.SetToolTip(VideoNameLabel, title);
                }
                syncing = true;
                try
                {
                    // Volume is clamped to 0 to 100 before it is stored and scaled to the slider.
                    settings.Volume = Math.Clamp(message.GetProperty("volume").GetInt32(), 0, 100);
                    settings.Muted = message.GetProperty("muted").GetBoolean();
                    VolumeSlider.Volume = settings.Volume / 100f;
                    UpdateVolume();
                }
                finally { syncing = false; }
                break;
            case "playerError":
                SetFailure(DescribePlayerError(message.GetProperty("code").GetInt32()));
                break;
            case "autoplayBlocked":
                // Sets the paused state without ApplyState, so the button shows Play; after an
                // autoplay load restartOnPlay is false, so clicking Play sends "play" instead of
                // reloading.
                playerState = 2;
                SetStatus("YouTube requires interaction: click Play or click the video.");
                break;
            case "bridgeError":
                // The page's text goes only to the trace log; the user sees a generic failure.
                Trace.TraceError(message.GetProperty("message").GetString());
                SetFailure("Unable to control the video. Click Retry.");
                break;
        }
        SetControls();
    }

    /// <summary>
    /// A repeated state returns before the status is rewritten. Ending sets restartOnPlay and
    /// playing clears it; paused, loading and ready leave it unchanged, and any other code, such as
    /// -1, shows "Preparing video…".
    /// </summary>
    private void ApplyState(int state)
    {
        if (playerState == state) return;
        playerState = state;
        switch (state)
        {
            case 0:
                restartOnPlay = true;
                SetStatus("Video ended");
                break;
            case 1:
                restartOnPlay = false;
                SetStatus("Playing…");
                break;
            case 2:
                SetStatus("Paused");
                break;
            case 3:
                SetStatus("Loading video…");
                break;
            case 5:
                SetStatus("Ready to play");
                break;
            default:
                SetStatus("Preparing video…");
                break;
        }
    }

    /// <summary>
    /// Codes 101 and 150 share one message that includes the actual code; any unlisted code gets a
    /// generic message with its number.
    /// </summary>
    internal static string DescribePlayerError(int code) => code switch
    {
        2 => "YouTube rejected the video ID (2).",
        5 => "YouTube could not play this format (5).",
        100 => "The video is unavailable, has been removed, or is private (100).",
        101 or 150 => $"YouTube blocked playback ({code}). The video may be private, require sign-in, or disallow embedding.",
        153 => "YouTube rejected the application identification (153).",
        _ => $"YouTube could not play the video ({code}).",
    };

    /// <summary>
    /// Does nothing without API readiness, a selection and a parsable URL. Otherwise it resets
    /// playback state and the timeline and issues a new token so that messages for the old video
    /// are dropped. restartOnPlay is the inverse of autoplay, so after a load without autoplay,
    /// Play reloads the link with autoplay.
    /// </summary>
    private void LoadSelected(bool autoplay)
    {
        if (!apiReady || selected is null || !YouTubeUrl.TryParse(selected.Url, out YouTubeVideo video)) return;
        token = Guid.NewGuid().ToString("N");
        videoReady = false;
        playerFailed = false;
        restartOnPlay = !autoplay;
        playerState = -1;
        position = duration = 0;
        SeekBar.Position = SeekBar.Duration = SeekBar.BufferedFraction = 0;
        PositionLabel.Text = "00:00";
        DurationLabel.Text = "--:--";
        UpdateHeading();
        SetStatus("Loading video…");
        RetryBt.Visible = false;
        // The load command carries the video ID, start seconds, autoplay flag and the stored
        // volume and mute state.
        Browser.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new
        {
            type = "load",
            token,
            id = video.Id,
            start = video.StartSeconds,
            autoplay,
            volume = settings.Volume,
            muted = settings.Muted,
        }));
        SetControls();
    }

    /// <summary>
    /// Each command carries the token, the seconds argument (0 when unused) and the current volume
    /// and mute state. Posting errors become a failure with Retry.
    /// </summary>
    private void Send(string command, double seconds = 0)
    {
        if (closing || !videoReady || Browser.CoreWebView2 is null) return;
        try
        {
            Browser.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new
            {
                type = command,
                token,
                seconds,
                volume = settings.Volume,
                muted = settings.Muted,
            }));
        }
        catch (InvalidOperationException ex)
        {
            SetFailure($"WebView2 did not respond. {ex.Message}");
        }
        catch (COMException ex)
        {
            SetFailure($"WebView2 did not respond. {ex.Message}");
        }
    }

    /// <summary>
    /// Pauses while playing or loading; otherwise it reloads from the link's start time when
    /// restartOnPlay is set, or resumes.
    /// </summary>
    private void PlayBt_Click(object sender, EventArgs e)
    {
        if (!videoReady) return;
        if (playerState is 1 or 3) Send("pause");
        else if (restartOnPlay) LoadSelected(true);
        else Send("play");
    }

    /// <summary>
    /// Local state changes even if Send posts nothing: state 5 makes the button show Play, and
    /// restartOnPlay makes the next Play reload the link.
    /// </summary>
    private void StopBt_Click(object sender, EventArgs e)
    {
        Send("stop");
        restartOnPlay = true;
        playerState = 5;
        SetStatus("Stopped");
        SetControls();
    }

    /// <summary>
    /// Relative to the last snapshot position; SeekTo clamps the result, so from 4 seconds Back
    /// seeks to 0 rather than -6.
    /// </summary>
    private void BackBt_Click(object sender, EventArgs e) => SeekTo(position - 10);

    private void ForwardBt_Click(object sender, EventArgs e) => SeekTo(position + 10);

    private void SeekBar_SeekRequested(object? sender, SeekEventArgs e) => SeekTo(e.Seconds);

    /// <summary>
    /// Needs a known positive duration; for a 200 second video, a request for 205 seconds seeks to
    /// 200.
    /// </summary>
    private void SeekTo(double seconds)
    {
        if (!videoReady || duration <= 0) return;
        // Seeking away from a stopped link's start time yields a normal pause.
        restartOnPlay = false;
        Send("seek", Math.Clamp(seconds, 0, duration));
    }

    private void PreviousBt_Click(object sender, EventArgs e) => ChangeSelection(-1);

    private void NextBt_Click(object sender, EventArgs e) => ChangeSelection(1);

    /// <summary>
    /// Looks the current video up by name. If it is not found, index -1 plus either direction
    /// clamps to the first entry; at either end the same video is reloaded. Playback continues
    /// automatically when the player was playing or loading.
    /// </summary>
    private void ChangeSelection(int direction)
    {
        if (settings.Videos.Count == 0) return;
        int index = settings.Videos.FindIndex(video => video.Name == selected?.Name);
        selected = settings.Videos[Math.Clamp(index + direction, 0, settings.Videos.Count - 1)];
        settings.Selected = selected.Name;
        LoadSelected(playerState is 1 or 3);
        SaveSettings();
    }

    private void VolumeSlider_VolumeChanged(object? sender, EventArgs e)
    {
        if (syncing) return;
        // Converts the 0 to 1 slider value to a rounded percentage, so 0.456 becomes 46.
        settings.Volume = (int)Math.Round(VolumeSlider.Volume * 100);
        UpdateVolume();
        Send("volume");
    }

    private void MuteBt_Click(object sender, EventArgs e)
    {
        settings.Muted = !settings.Muted;
        UpdateVolume();
        Send("mute");
    }

    private void UpdateVolume()
    {
        VolumeLabel.Text = $"{settings.Volume}%";
        MuteBt.Glyph = settings.Muted ? GraphiteGlyph.VolumeMuted : GraphiteGlyph.Volume;
        ToolTips.SetToolTip(MuteBt, settings.Muted ? "Unmute audio" : "Mute audio");
    }

    /// <summary>
    /// On OK the list is copied into new entries and the selection is found again by name. Clearing
    /// it issues a new token, which drops stale messages, sends "clear" if the viewer exists and
    /// resets the timeline. A selection with an unchanged URL, such as a renamed entry, is not
    /// reloaded.
    /// </summary>
    private void ManageBt_Click(object sender, EventArgs e)
    {
        using var dialog = new UrlManagerForm(settings.Videos, selected);
        if (dialog.ShowDialog(this) != DialogResult.OK) return;
        string? previous = selected?.Url;
        settings.Videos = dialog.Videos.Select(video => new VideoEntry(video.Name, video.Url)).ToList();
        selected = settings.Videos.Find(video => video.Name == dialog.SelectedVideo?.Name);
        settings.Selected = selected?.Name ?? string.Empty;
        if (selected is null)
        {
            token = Guid.NewGuid().ToString("N");
            videoReady = false;
            playerState = -1;
            if (Browser.CoreWebView2 is not null)
                Browser.CoreWebView2.PostWebMessageAsJson(JsonSerializer.Serialize(new { type = "clear", token }));
            position = duration = 0;
            SeekBar.Position = SeekBar.Duration = SeekBar.BufferedFraction = 0;
            PositionLabel.Text = "00:00";
            DurationLabel.Text = "--:--";
            SetStatus("Add a link in Videos to get started.");
        }
        else if (selected.Url != previous) LoadSelected(false);
        UpdateHeading();
        SetControls();
        SaveSettings();
    }

    private void AboutBt_Click(object sender, EventArgs e)
    {
        using var dialog = new AboutForm();
        dialog.ShowDialog(this);
    }

    private void MinimizeBt_Click(object sender, EventArgs e) => WindowState = FormWindowState.Minimized;

    private void MaximizeBt_Click(object sender, EventArgs e)
    {
        // Set just before the state change, so maximizing is limited to the working area of the
        // screen the window is on.
        MaximizedBounds = Screen.FromControl(this).WorkingArea;
        WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
    }

    private void CloseBt_Click(object sender, EventArgs e) => Close();

    /// <summary>
    /// Disables controls first; if the viewer never started it runs the full start-up, otherwise it
    /// reloads the player page and waits for the page to report readiness again.
    /// </summary>
    private async void RetryBt_Click(object sender, EventArgs e)
    {
        RetryBt.Visible = false;
        apiReady = videoReady = false;
        SetControls();
        if (Browser.CoreWebView2 is null) await InitializeBrowserAsync();
        else
        {
            SetStatus("Reconnecting to YouTube…");
            Browser.CoreWebView2.Reload();
        }
    }

    private void VideoHost_Resize(object sender, EventArgs e) => FitVideo();

    /// <summary>
    /// Runs up to four layout passes. Each pass clamps the width to the screen, narrows the window
    /// when a 16:9 video would be taller than the space the screen leaves, and otherwise sets the
    /// height to the non-video height plus the 16:9 height. Example: a 1150 pixel wide video area
    /// wants round(646.875) = 647 pixels of height.
    /// </summary>
    private void FitInitialVideoArea()
    {
        Rectangle workingArea = Screen.FromControl(this).WorkingArea;
        for (int attempt = 0; attempt < 4; attempt++)
        {
            PerformLayout();
            RootLayout.PerformLayout();
            int maximumWidth = Math.Max(MinimumSize.Width, workingArea.Width);
            if (Width > maximumWidth)
            {
                Width = maximumWidth;
                continue;
            }
            Size clientSize = VideoHost.ClientSize;
            if (clientSize.Width <= 0 || clientSize.Height <= 0) break;

            int nonVideoHeight = Height - clientSize.Height;
            int desiredVideoHeight = (int)Math.Round(clientSize.Width * 9.0 / 16.0);
            int maximumVideoHeight = Math.Max(1, workingArea.Height - nonVideoHeight);
            // Example: if only 600 pixels are available for video, the video width becomes
            // floor(600 × 16 / 9) = 1066, and the window shrinks by the difference from the
            // current video width.
            if (desiredVideoHeight > maximumVideoHeight && Width > MinimumSize.Width)
            {
                int narrowerWidth = (int)Math.Floor(maximumVideoHeight * 16.0 / 9.0);
                Width = Math.Max(MinimumSize.Width, Width - clientSize.Width + narrowerWidth);
                continue;
            }

            int desiredHeight = Math.Max(MinimumSize.Height, nonVideoHeight + desiredVideoHeight);
            // Stops once the height already matches, so stable layouts need fewer than four
            // passes.
            if (Height == desiredHeight) break;
            Height = desiredHeight;
        }
        // The Math.Max bounds keep each clamp valid when the window is larger than the working
        // area; the window then aligns to the area's left or top edge.
        Location = new Point(
            Math.Clamp(Left, workingArea.Left, Math.Max(workingArea.Left, workingArea.Right - Width)),
            Math.Clamp(Top, workingArea.Top, Math.Max(workingArea.Top, workingArea.Bottom - Height)));
        PerformLayout();
        RootLayout.PerformLayout();
        FitVideo();
    }

    /// <summary>
    /// Letterboxes the browser inside VideoHost at 16:9. Example: a 1150 by 600 host gives height
    /// 647, which is too tall, so the height becomes 600, the width becomes 1067, and the browser
    /// sits at x = 41, y = 0.
    /// </summary>
    private void FitVideo()
    {
        if (Browser is null || VideoHost is null || VideoHost.ClientSize.Width <= 0 || VideoHost.ClientSize.Height <= 0)
            return;
        int width = VideoHost.ClientSize.Width;
        int height = (int)Math.Round(width * 9.0 / 16.0);
        if (height > VideoHost.ClientSize.Height)
        {
            height = VideoHost.ClientSize.Height;
            width = Math.Min(width, (int)Math.Round(height * 16.0 / 9.0));
        }
        Rectangle target = new(
            (VideoHost.ClientSize.Width - width) / 2,
            (VideoHost.ClientSize.Height - height) / 2,
            Math.Max(1, width),
            Math.Max(1, height));
        // Bounds are assigned only when they differ, so unchanged resizes cause no extra layout.
        if (Browser.Bounds != target) Browser.Bounds = target;
    }

    /// <summary>
    /// "stop" is sent before closing is set, because Send posts nothing once closing is true; a
    /// second FormClosing returns immediately.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (IsInDesigner || closing) return;
        Send("stop");
        SaveSettings();
        closing = true;
        lifetime.Cancel();
    }

    private void SaveSettings()
    {
        if (IsInDesigner) return;
        // When maximized or minimized, RestoreBounds is saved so that the next start restores the
        // normal size; a zero-width RestoreBounds leaves the saved geometry unchanged.
        if (WindowState == FormWindowState.Normal)
        {
            settings.Location = Location;
            settings.WindowSize = Size;
        }
        else if (RestoreBounds.Width > 0)
        {
            settings.Location = RestoreBounds.Location;
            settings.WindowSize = RestoreBounds.Size;
        }
        try
        {
            // A reported save problem is shown as information; an exception is shown as an error
            // with the configuration path.
            configuration.Save(settings, out string? saveError);
            if (saveError is not null) GraphiteMessageDialog.ShowMessage(this, saveError, MessageBoxIcon.Information, false);
        }
        catch (Exception ex)
        {
            GraphiteMessageDialog.ShowMessage(
                this,
                $"Unable to save settings to:\r\n{configuration.ActivePath}\r\n\r\n{ex.Message}",
                MessageBoxIcon.Error, false);
        }
    }

    private void UpdateHeading() => VideoNameLabel.Text = selected?.Name ?? "No video selected";

    /// <summary>
    /// Play needs API readiness, video readiness and a selection; the seek controls also need a
    /// positive duration. Previous and Next depend on the selection's position in the list, and
    /// both are off when it is not found.
    /// </summary>
    private void SetControls()
    {
        if (PlayBt is null) return;
        PlayBt.Enabled = apiReady && videoReady && selected is not null;
        PlayBt.Text = playerState is 1 or 3 ? "Pause" : "Play";
        PlayBt.Glyph = playerState is 1 or 3 ? GraphiteGlyph.Pause : GraphiteGlyph.Play;
        StopBt.Enabled = videoReady;
        bool timelineEnabled = videoReady && duration > 0;
        BackBt.Enabled = ForwardBt.Enabled = SeekBar.Enabled = timelineEnabled;
        MuteBt.Enabled = VolumeSlider.Enabled = videoReady;
        int index = settings.Videos.FindIndex(video => video.Name == selected?.Name);
        PreviousBt.Enabled = apiReady && index > 0;
        NextBt.Enabled = apiReady && index >= 0 && index < settings.Videos.Count - 1;
    }

    private void SetStatus(string text, bool error = false)
    {
        StatusLabel.Text = text;
        StatusLabel.ForeColor = error ? GraphiteTheme.Error : GraphiteTheme.Muted;
        ToolTips.SetToolTip(StatusLabel, text);
    }

    /// <summary>
    /// Clearing videoReady stops Send from posting; playerFailed limits which later messages are
    /// applied until LoadSelected resets it.
    /// </summary>
    private void SetFailure(string text)
    {
        videoReady = false;
        playerFailed = true;
        SetStatus(text, true);
        RetryBt.Visible = true;
        SetControls();
    }

    /// <summary>
    /// NaN and infinities become 0, and negative values become 0, so -3 gives 0.
    /// </summary>
    internal static double Finite(double value) => double.IsFinite(value) ? Math.Max(0, value) : 0;

    /// <summary>
    /// A missing or non-numeric buffered value gives 0, and the result is clamped to 0 to 1, so 1.2
    /// gives 1.
    /// </summary>
    private static double ReadBufferedFraction(JsonElement message)
    {
        if (!message.TryGetProperty("buffered", out JsonElement element) || element.ValueKind != JsonValueKind.Number || !element.TryGetDouble(out double value))
            return 0;
        return Math.Clamp(Finite(value), 0, 1);
    }

    /// <summary>
    /// Clamps to 365 days. An hour or more shows unpadded total hours, so 3725 seconds gives
    /// "1:02:05" and 90000 seconds gives "25:00:00"; shorter times give minutes and seconds, so 65
    /// gives "01:05".
    /// </summary>
    internal static string FormatTime(double seconds)
    {
        TimeSpan time = TimeSpan.FromSeconds(Math.Clamp(Finite(seconds), 0, 31_536_000));
        return time.TotalHours >= 1 ? $"{(int)time.TotalHours}:{time.Minutes:00}:{time.Seconds:00}" : $"{time.Minutes:00}:{time.Seconds:00}";
    }

    protected override void WndProc(ref Message m)
    {
        // Non-client painting, activation and size calculation return without default handling, so
        // no native frame is drawn and the client area fills the window.
        if (m.Msg == 0x0085) // WM_NCPAINT
        {
            m.Result = IntPtr.Zero;
            return;
        }
        if (m.Msg == 0x0086) // WM_NCACTIVATE
        {
            m.Result = (IntPtr)1; // do not repaint a legacy frame on focus change
            return;
        }
        if (m.Msg == 0x0083) // WM_NCCALCSIZE
        {
            m.Result = IntPtr.Zero; // client area is the whole window
            return;
        }
        base.WndProc(ref m);
        // The DWM attributes are reapplied after a composition change.
        if (m.Msg == 0x031E) // WM_DWMCOMPOSITIONCHANGED
            ConfigureNativeFrame();
        // Only in the normal window state, and only when the default result is 1, a point within
        // the grip band is given an edge or corner code; corners are checked before single edges.
        if (m.Msg == 0x0084 && WindowState == FormWindowState.Normal && (int)m.Result == 1)
        {
            // Give resize hit-testing back the edges covered by the outer gutter.
            long position = unchecked((long)(ulong)m.LParam);
            // This local position holds the packed screen coordinates, not the playback position;
            // the low and high 16-bit words are read as signed values so that coordinates to the
            // left of or above the primary screen stay negative.
            Point point = PointToClient(new Point(unchecked((short)position), unchecked((short)(position >> 16))));
            // The grip is 7 pixels at 96 DPI, scaled and rounded away from zero, so at 144 DPI it
            // is 11.
            int grip = (int)Math.Round(7 * DeviceDpi / 96.0, MidpointRounding.AwayFromZero);
            bool onLeft = point.X < grip, onRight = point.X >= Width - grip, onTop = point.Y < grip, onBottom = point.Y >= Height - grip;
            m.Result = onLeft && onTop ? (IntPtr)13
                : onRight && onTop ? (IntPtr)14
                : onLeft && onBottom ? (IntPtr)16
                : onRight && onBottom ? (IntPtr)17
                : onLeft ? (IntPtr)10
                : onRight ? (IntPtr)11
                : onTop ? (IntPtr)12
                : onBottom ? (IntPtr)15
                : m.Result;
        }
    }

    /// <summary>
    /// Cancels the lifetime token so pending runtime preparation stops, and disposes the designer
    /// components, including the tooltip.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            lifetime.Cancel();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

}
