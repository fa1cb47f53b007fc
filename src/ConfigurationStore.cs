/*
 * Persists player settings as indented JSON at one full path fixed at construction. Load and Save
 * both pass the data through Normalize, which drops bad video entries, repairs the selection and
 * clamps numeric values, and reports any dropped entries as a notice string. Save writes to a
 * temporary file in the same directory, which then replaces or becomes the settings file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.IO;

namespace YTPlayer;

internal sealed class ConfigurationStore
{
    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };

    internal string ActivePath { get; }
    /// <summary>
    /// The path is resolved once here, so later changes to the current directory do not move the
    /// file.
    /// </summary>
    internal ConfigurationStore(string path) => ActivePath = Path.GetFullPath(path);

    internal static bool TryGetVideoUri(string? text, out Uri uri)
    {
        // On failure uri stays null even though it is declared non-nullable, so callers must check
        // the return value first.
        uri = null!;
        if (!YouTubeUrl.TryParse(text, out var video)) return false;

        uri = new Uri(video.CanonicalUrl);
        return true;
    }

    internal PlayerSettings Load(out string? notice)
    {
        notice = null;
        // A missing file is not an error: defaults come back with no notice.
        if (!File.Exists(ActivePath)) return new();

        try
        {
            var json = File.ReadAllText(ActivePath, System.Text.Encoding.UTF8);
            // A JSON literal null deserializes to null, and this turns it into a JsonException so
            // it follows the same recovery path as malformed JSON.
            var data = JsonSerializer.Deserialize<PlayerSettings>(json, JsonOptions)
                ?? throw new JsonException("The file is empty.");
            return Normalize(data, out notice);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or JsonException or NotSupportedException)
        {
            notice = $"Unable to read the configuration. The player will start with an empty list.\r\n{ex.Message}";
            // Only I/O, permission, JSON and unsupported-path errors are caught here; other
            // exceptions propagate.
            return new();
        }
    }

    internal void Save(PlayerSettings settings, out string? notice)
    {
        // Normalize changes settings in place, so after saving, the caller's object holds the
        // normalized form.
        var normalized = Normalize(settings, out notice);
        WriteAtomic(normalized);
    }

    private static PlayerSettings Normalize(PlayerSettings data, out string? notice)
    {
        var changed = false;
        // Names are trimmed and compared ignoring case, so "Music" and " music " are duplicates
        // and only the first one is kept.
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var videos = new List<VideoEntry>();

        foreach (var video in data.Videos ?? [])
        {
            if (video is null || string.IsNullOrWhiteSpace(video.Name) || !YouTubeUrl.TryParse(video.Url, out var youtube) ||
                !names.Add(video.Name.Trim()))
            {
                changed = true;
                continue;
            }

            videos.Add(new(video.Name.Trim(), youtube.CanonicalUrl));
        }

        data.Videos = videos;
        // If the selection matches no kept name (ignoring case), it falls back to the first video,
        // or to an empty string when no videos remain.
        if (string.IsNullOrEmpty(data.Selected) || !names.Contains(data.Selected))
            data.Selected = videos.FirstOrDefault()?.Name ?? string.Empty;

        data.Volume = Math.Clamp(data.Volume, 0, 100);
        // For example, a stored 500x3000 window becomes 780x2160.
        data.WindowSize = new(Math.Clamp(data.WindowSize.Width, 780, 3840),
            Math.Clamp(data.WindowSize.Height, 640, 2160));

        notice = changed ? "Invalid links or duplicate names were skipped." : null;
        return data;
    }

    private void WriteAtomic(PlayerSettings data)
    {
        var directory = Path.GetDirectoryName(ActivePath)!;
        Directory.CreateDirectory(directory);
        // The temporary file is created beside the target, so the final replace or move stays on
        // one volume.
        var temp = Path.Combine(directory, $".YTPlayer-{Guid.NewGuid():N}.tmp");

        try
        {
            // The output uses CRLF line endings plus a trailing newline, and a UTF-8 BOM is
            // written before it.
            var json = JsonSerializer.Serialize(data, JsonOptions).ReplaceLineEndings("\r\n") + "\r\n";
            using (var stream = new FileStream(temp, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                stream.Write(System.Text.Encoding.UTF8.GetPreamble());
                stream.Write(System.Text.Encoding.UTF8.GetBytes(json));
                // Flush(true) pushes the bytes to disk before the swap below.
                stream.Flush(true);
            }

            if (File.Exists(ActivePath)) File.Replace(temp, ActivePath, null);
            else File.Move(temp, ActivePath);
        }
        finally
        {
            // If serialization, writing or the swap fails, this removes the leftover temporary
            // file; after a successful swap it no longer exists.
            if (File.Exists(temp)) File.Delete(temp);
        }
    }
}
