namespace YTPlayer;

/// <summary>
/// One saved link: the name shown in the list and its canonical YouTube URL.
/// </summary>
internal sealed record VideoEntry(string Name, string Url);
