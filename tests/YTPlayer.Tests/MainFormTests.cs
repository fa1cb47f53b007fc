using System.Text.Json;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace YTPlayer.Tests;

/// <summary>
/// MainForm as the program starts it, with the tests playing the player page's side through the
/// WebView2 stand-in.
/// </summary>
public sealed class MainFormTests : IDisposable
{
    private const string First = "https://www.youtube.com/watch?v=abcDEF_12-3&t=30s";
    private const string Second = "https://www.youtube.com/watch?v=zyxWVU_98-7";
    private readonly string folder = Path.Combine(Path.GetTempPath(), "YTPlayer.Tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Every message MainForm posted to the page, in order. Each is cloned so it no longer depends
    /// on its JsonDocument.
    /// </summary>
    private readonly List<JsonElement> sent = [];
    private readonly List<CoreWebView2NavigationCompletedEventArgs> navigations = [];
    private MainForm form = null!;
    private CoreWebView2 core = null!;
    /// <summary>
    /// The body of the response MainForm gave to the last filtered request, which is the player
    /// page.
    /// </summary>
    private string served = string.Empty;

    private string SettingsPath => Path.Combine(folder, "Configuration.json");

    public void Dispose()
    {
        Ui.Run(() => form?.Dispose());
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    private void Start(string? settings = null)
    {
        Directory.CreateDirectory(folder);
        // Default settings: two links, the first starting at 30 seconds and selected, at volume
        // 35.
        File.WriteAllText(SettingsPath, settings ?? $$"""
            { "Videos": [ { "Name": "First", "Url": "{{First}}" }, { "Name": "Second", "Url": "{{Second}}" } ], "Selected": "First", "Volume": 35 }
            """);
        // Application.Run would install this context; awaits and progress reports come back through it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        form = new MainForm(new ConfigurationStore(SettingsPath))
        {
            BrowserProfileForTests = Path.Combine(folder, "Profile"),
            ConfigureBrowserForTests = browser =>
            {
                core = browser;
                browser.WebMessagePosted += (_, json) => sent.Add(JsonDocument.Parse(json).RootElement.Clone());
                browser.WebResourceRequested += (_, e) => served = new StreamReader(e.Response!.Content).ReadToEnd();
                browser.NavigationCompleted += (_, e) => navigations.Add(e);
            },
        };
        form.Show();
        // Start returns once the first navigation completes; the page is loaded but has not yet
        // sent apiReady.
        Ui.WaitFor(() => navigations.Count > 0);
    }

    private T Control<T>(string name) => Ui.Field<T>(form, name);

    private string Text(string label) => Control<Label>(label).Text;

    private void Click(string button) => Control<GraphiteButton>(button).PerformClick();

    private void Page(string json) => core.PostWebMessageFromPage(json);

    private static string Get(JsonElement message, string property) => message.GetProperty(property).ToString();

    /// <summary>
    /// The page's apiReady, answered by MainForm with a load whose token is returned.
    /// </summary>
    private string ApiReady()
    {
        Page("""{ "kind": "apiReady" }""");
        // MainForm posts the load from within the message handler, so the load is already the last
        // message sent.
        return Get(sent.Last(), "token");
    }

    /// <summary>
    /// State uses the YouTube player's numbers (1 playing, 2 paused, 5 cued). Duration is 200 and
    /// volume 40.
    /// </summary>
    private static string Snapshot(string token, int state, double position, string title = "Page title") =>
        $$"""{ "kind": "snapshot", "token": "{{token}}", "state": {{state}}, "position": {{position}}, "duration": 200, "buffered": 0.5, "title": "{{title}}", "volume": 40, "muted": false }""";

    [Fact]
    public void Start_restores_the_settings_and_serves_the_player_page_from_its_resource() => Ui.Run(() =>
    {
        Start();

        Assert.Equal(("First", "35%", "Connecting to YouTube…"), (Text("VideoNameLabel"), Text("VolumeLabel"), Text("StatusLabel")));
        Assert.True(navigations[0].IsSuccess);
        Assert.Contains("https://www.youtube.com/iframe_api", served);
        Assert.False(core.Settings.AreDevToolsEnabled);
    });

    [Fact]
    public void A_broken_settings_file_shows_a_warning_and_starts_with_an_empty_list() => Ui.Run(() =>
    {
        Func<string> warning = Ui.AnswerMessage("ConfirmBt");
        // The warning opens while Start runs, so its answer is arranged first.
        Start("{ \"Videos\": [ broken");

        Assert.StartsWith("Unable to read the configuration.", warning());
        Assert.Equal("No video selected", Text("VideoNameLabel"));
        Page("""{ "kind": "apiReady" }""");
        Assert.Equal("Add a link in Videos to get started.", Text("StatusLabel"));
        // With no videos, apiReady gets a status text and no load.
        Assert.Empty(sent);
    });

    [Fact]
    public void Playback_follows_the_page_and_sends_each_command_with_the_current_token() => Ui.Run(() =>
    {
        Start();
        string first = ApiReady();
        // The start comes from the link's t=30s, and this first load does not autoplay.
        Assert.Equal(("load", "abcDEF_12-3", "30", "False"), (Get(sent.Last(), "type"), Get(sent.Last(), "id"), Get(sent.Last(), "start"), Get(sent.Last(), "autoplay")));
        Page($$"""{ "kind": "ready", "token": "{{first}}" }""");
        Page(Snapshot(first, 5, 12));
        // Cued state 5 enables Play. 12 s and 200 s show as 00:12 and 03:20, and the page's title
        // and volume replace the saved name and 35%.
        Assert.True(Control<GraphiteButton>("PlayBt").Enabled);
        Assert.Equal(("00:12", "03:20", "Page title", "40%"), (Text("PositionLabel"), Text("DurationLabel"), Text("VideoNameLabel"), Text("VolumeLabel")));

        // The first Play loads the link again from its start time, now playing.
        Click("PlayBt");
        Assert.Equal(("load", "True"), (Get(sent.Last(), "type"), Get(sent.Last(), "autoplay")));
        string token = Get(sent.Last(), "token");
        Page($$"""{ "kind": "ready", "token": "{{token}}" }""");
        Page(Snapshot(token, 1, 50));
        // This snapshot still carries the first token, so it changes nothing: the position stays
        // 00:50 and the title stays the same.
        Page(Snapshot(first, 1, 150, "Late title"));
        Assert.Equal(("00:50", "Page title", "Pause"), (Text("PositionLabel"), Text("VideoNameLabel"), Control<GraphiteButton>("PlayBt").Text));

        // Seconds is 0 except for seek: Forward from 50 s gives 60. Volume 0.25 is sent as 25, and
        // muted stays True after Mute.
        int mark = sent.Count;
        Click("PlayBt");
        // The page confirms the pause with state 2, which makes the next click send play instead
        // of pause.
        Page($$"""{ "kind": "state", "token": "{{token}}", "state": 2 }""");
        Click("PlayBt");
        Click("ForwardBt");
        Control<GraphiteVolumeSlider>("VolumeSlider").Volume = 0.25f;
        Click("MuteBt");
        Click("StopBt");
        Assert.Equal(
            [("pause", token, "0", "40", "False"), ("play", token, "0", "40", "False"), ("seek", token, "60", "40", "False"),
             ("volume", token, "0", "25", "False"), ("mute", token, "0", "25", "True"), ("stop", token, "0", "25", "True")],
            sent.Skip(mark).Select(m => (Get(m, "type"), Get(m, "token"), Get(m, "seconds"), Get(m, "volume"), Get(m, "muted"))));

        form.Close();
        // Closing saves the volume, mute, selection and window size, read back here through a new
        // store.
        PlayerSettings saved = new ConfigurationStore(SettingsPath).Load(out _);
        Assert.Equal((25, true, "First", form.Size), (saved.Volume, saved.Muted, saved.Selected, saved.WindowSize));
    });

    [Fact]
    public void Next_and_Previous_load_the_neighbouring_link_and_save_the_selection() => Ui.Run(() =>
    {
        Start();
        ApiReady();

        Click("NextBt");
        // Second is the last link, so Next becomes disabled. The selection is saved at once,
        // before the form closes.
        Assert.Equal(("zyxWVU_98-7", "Second", false), (Get(sent.Last(), "id"), Text("VideoNameLabel"), Control<GraphiteButton>("NextBt").Enabled));
        Assert.Equal("Second", new ConfigurationStore(SettingsPath).Load(out _).Selected);
        Click("PreviousBt");
        Assert.Equal("abcDEF_12-3", Get(sent.Last(), "id"));
    });

    [Fact]
    public void A_player_error_shows_its_text_and_Retry_reloads_the_page() => Ui.Run(() =>
    {
        Start();
        string token = ApiReady();
        Page($$"""{ "kind": "playerError", "token": "{{token}}", "code": 150 }""");
        Assert.Equal(MainForm.DescribePlayerError(150), Text("StatusLabel"));
        Assert.True(Control<GraphiteButton>("RetryBt").Visible);

        Click("RetryBt");
        // Retry reloads the page as a second navigation, and the next apiReady gets a load with a
        // new token.
        Ui.WaitFor(() => navigations.Count == 2);
        Assert.Equal("Reconnecting to YouTube…", Text("StatusLabel"));
        Assert.NotEqual(token, ApiReady());
        Assert.Equal("load", Get(sent.Last(), "type"));
    });

    [Fact]
    public void A_navigation_away_from_the_player_page_is_cancelled_without_a_failure() => Ui.Run(() =>
    {
        Start();
        bool cancelled = false;
        // Added after MainForm's own handler, so it sees the Cancel that MainForm set.
        core.NavigationStarting += (_, e) => cancelled = e.Cancel;

        Control<WebView2>("Browser").Source = new Uri("file:///tmp/elsewhere.html");
        Ui.WaitFor(() => navigations.Count == 2);

        Assert.True(cancelled);
        // A cancelled navigation still completes, with OperationCanceled, and the status is left
        // unchanged.
        Assert.Equal(CoreWebView2WebErrorStatus.OperationCanceled, navigations[1].WebErrorStatus);
        Assert.Equal("Connecting to YouTube…", Text("StatusLabel"));
    });

    [Fact]
    public void The_Videos_dialog_result_is_saved_and_the_chosen_link_loaded() => Ui.Run(() =>
    {
        Start();
        ApiReady();
        // The Videos dialog is modal, so this answer runs inside its loop after ManageBt opens it.
        Ui.WhenShown<UrlManagerForm>(dialog =>
        {
            Ui.Field<TextBox>(dialog, "NameBox").Text = "Third";
            Ui.Field<TextBox>(dialog, "UrlBox").Text = "https://youtu.be/Q1w2E3r4T5y";
            Ui.Field<GraphiteButton>(dialog, "AddBt").PerformClick();
            Ui.Field<GraphiteButton>(dialog, "OkBt").PerformClick();
        });

        Click("ManageBt");

        // Adding Third selects it, and OK makes MainForm load it and save a list of three.
        Assert.Equal(("Third", "Q1w2E3r4T5y"), (Text("VideoNameLabel"), Get(sent.Last(), "id")));
        PlayerSettings saved = new ConfigurationStore(SettingsPath).Load(out _);
        Assert.Equal(("Third", 3), (saved.Selected, saved.Videos.Count));
    });

    [Fact]
    public void The_title_bar_drags_the_window_and_the_video_stays_16_by_9() => Ui.Run(() =>
    {
        Start();
        Label title = Control<Label>("TitleLabel");
        Point start = form.Location;

        // The cursor and the event point both move by 60 by 30, and the form must move by the same
        // amount.
        Cursor.Position = start + new Size(100, 20);
        Ui.Mouse(title, "OnMouseDown", MouseButtons.Left, 100, 20);
        Cursor.Position = start + new Size(160, 50);
        Ui.Mouse(title, "OnMouseMove", MouseButtons.Left, 160, 50);
        Ui.Mouse(title, "OnMouseUp", MouseButtons.Left, 160, 50);

        Assert.Equal(start + new Size(60, 30), form.Location);
        Rectangle video = Control<WebView2>("Browser").Bounds;
        // The browser's height must be within one pixel of width × 9 / 16.
        Assert.InRange(video.Width * 9.0 / 16 - video.Height, -1, 1);
    });
}
