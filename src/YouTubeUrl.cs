using System.Text.RegularExpressions;

namespace YTPlayer;

/// <summary>
/// A YouTube video as read from a link: its id, the start time in seconds and the canonical link.
/// </summary>
internal sealed record YouTubeVideo(string Id, int StartSeconds, string CanonicalUrl);

internal static class YouTubeUrl
{
    private static readonly Regex IdPattern = new("^[A-Za-z0-9_-]{11}$");
    // "90", "90s", "1m30s" and "1h2m3s"; at least one part must be present.
    private static readonly Regex StartPattern = new("^(?=.)(?:([0-9]{1,9})h)?(?:([0-9]{1,9})m)?(?:([0-9]{1,9})s?)?$");

    internal static bool TryParse(string? text, out YouTubeVideo video)
    {
        video = null!;
        if (string.IsNullOrWhiteSpace(text)) return false;
        text = text!.Trim();
        // A link typed without a scheme is read as https.
        if (!text.Contains("://")) text = "https://" + text;
        if (!Uri.TryCreate(text, UriKind.Absolute, out Uri? uri) || uri.Scheme is not ("http" or "https")) return false;

        string host = uri.Host.StartsWith("www.", StringComparison.Ordinal) ? uri.Host.Substring(4) : uri.Host;
        string[] path = uri.AbsolutePath.Split(['/'], StringSplitOptions.RemoveEmptyEntries);
        Dictionary<string, string> query = new(StringComparer.Ordinal);
        foreach (string pair in uri.Query.TrimStart('?').Split(['&'], StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = pair.Split(['='], 2);
            if (!query.ContainsKey(parts[0])) query[parts[0]] = Uri.UnescapeDataString(parts.Length > 1 ? parts[1] : string.Empty);
        }

        string? id = host switch
        {
            "youtu.be" => path.Length == 1 ? path[0] : null,
            "youtube.com" or "m.youtube.com" or "music.youtube.com" or "youtube-nocookie.com" => path switch
            {
                ["watch"] => query.TryGetValue("v", out string? value) ? value : null,
                ["embed" or "shorts" or "live" or "v", string value] => value,
                _ => null,
            },
            _ => null,
        };
        if (id is null || !IdPattern.IsMatch(id)) return false;

        long start = 0;
        if (query.TryGetValue("t", out string? time) || query.TryGetValue("start", out time))
        {
            Match match = StartPattern.Match(time);
            if (!match.Success) return false;
            start = Part(match, 1) * 3600 + Part(match, 2) * 60 + Part(match, 3);
            if (start > int.MaxValue) return false;
        }

        video = new(id, (int)start, $"https://www.youtube.com/watch?v={id}" + (start > 0 ? $"&t={start}s" : string.Empty));
        return true;
    }

    private static long Part(Match match, int group) => match.Groups[group].Success ? long.Parse(match.Groups[group].Value) : 0;
}
