/*
 * Tests ConfigurationStore against a Configuration.json in a per-instance temporary folder, which
 * Dispose deletes. One test makes a round trip through Save and Load. The other loads a
 * hand-written file whose bad entries Load must drop and whose out-of-range values it must bring
 * into range.
 */
using System.Drawing;

namespace YTPlayer.Tests;

public sealed class ConfigurationStoreTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "YTPlayer.Tests-" + Guid.NewGuid().ToString("N"));
    private string FilePath => Path.Combine(folder, "Configuration.json");

    public void Dispose()
    {
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    [Fact]
    public void Save_then_load_keeps_the_settings()
    {
        ConfigurationStore store = new(FilePath);
        store.Save(new PlayerSettings
        {
            Videos = [new("First", "https://youtu.be/abcDEF_12-3?t=5"), new("Second", "https://www.youtube.com/watch?v=zyxWVU_98-7")],
            Selected = "second",
            Volume = 35,
            Muted = true,
            WindowSize = new(1000, 800),
            Location = new(12, 34),
        }, out string? saveNotice);
        Assert.Null(saveNotice);

        PlayerSettings loaded = store.Load(out string? notice);
        Assert.Null(notice);
        // Load gives links in one form: the youtu.be link with ?t=5 becomes a watch URL ending
        // &t=5s, and a watch URL already in that form is kept as it is.
        Assert.Equal([new VideoEntry("First", "https://www.youtube.com/watch?v=abcDEF_12-3&t=5s"), new VideoEntry("Second", "https://www.youtube.com/watch?v=zyxWVU_98-7")], loaded.Videos);
        // Selected keeps the case it was saved in, "second", although the entry is named "Second".
        Assert.Equal("second", loaded.Selected);
        Assert.Equal((35, true, new Size(1000, 800), new Point(12, 34)), (loaded.Volume, loaded.Muted, loaded.WindowSize, loaded.Location));
    }

    [Fact]
    public void Load_drops_invalid_and_duplicate_entries_and_clamps_values()
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(FilePath, """
            {
              "Videos": [
                { "Name": "  First  ", "Url": "https://youtu.be/abcDEF_12-3" },
                { "Name": "FIRST", "Url": "https://youtu.be/zyxWVU_98-7" },
                { "Name": "Elsewhere", "Url": "https://example.com/watch?v=zyxWVU_98-7" },
                { "Name": " ", "Url": "https://youtu.be/zyxWVU_98-7" },
                { "Name": "Second", "Url": "https://youtu.be/zyxWVU_98-7" }
              ],
              "Selected": "Missing",
              "Volume": 150,
              "WindowSize": { "Width": 500, "Height": 9000 }
            }
            """);

        PlayerSettings loaded = new ConfigurationStore(FilePath).Load(out string? notice);

        // Of the five entries, "FIRST" repeats "  First  " ignoring case and spaces, the
        // example.com link is not YouTube and " " is a blank name. So only the first and last
        // entries remain, under one notice for all three.
        Assert.Equal("Invalid links or duplicate names were skipped.", notice);
        Assert.Equal(["First", "Second"], loaded.Videos.Select(video => video.Name));
        // "Missing" names no kept entry, so the selection falls back to the first video.
        Assert.Equal("First", loaded.Selected);
        Assert.Equal(100, loaded.Volume);
        // Width 500 is raised to 780 and height 9000 lowered to 2160, as volume 150 was lowered to
        // 100 above.
        Assert.Equal(new Size(780, 2160), loaded.WindowSize);
    }
}
