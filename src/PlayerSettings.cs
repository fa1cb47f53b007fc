namespace YTPlayer;

/// <summary>
/// What Configuration.json holds.
/// </summary>
internal sealed class PlayerSettings
{
    public List<VideoEntry> Videos { get; set; } = [];
    public string Selected { get; set; } = string.Empty;
    public int Volume { get; set; } = 80;
    public bool Muted { get; set; }
    // The designer's 1200 by 950 client size at 120 DPI.
    public Size WindowSize { get; set; } = new(960, 760);
    public Point Location { get; set; }
}
