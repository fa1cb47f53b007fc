/*
 * Checks that YouTubeUrl.TryParse accepts watch, youtu.be, nocookie embed, shorts, live and /v/
 * links with several start-time formats, and that the canonical URL it builds parses back to an
 * equal video. A second theory requires both YouTubeUrl.TryParse and
 * ConfigurationStore.TryGetVideoUri to reject blank input, foreign hosts or schemes, malformed
 * ids, playlists, extra path segments and unusable start times.
 */
namespace YTPlayer.Tests;

public class YouTubeUrlTests
{
    [Theory]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12-3", 0)]
    [InlineData("http://youtube.com/watch?feature=share&v=abcDEF_12-3&t=90", 90)]
    [InlineData("m.youtube.com/watch?v=abcDEF_12-3&t=90s", 90)]
    [InlineData("https://music.youtube.com/watch?v=abcDEF_12-3&start=1m30s", 90)]
    [InlineData("https://youtu.be/abcDEF_12-3?t=1h2m3s", 3723)]
    [InlineData("https://www.youtube-nocookie.com/embed/abcDEF_12-3?start=5", 5)]
    [InlineData("https://www.youtube.com/shorts/abcDEF_12-3", 0)]
    [InlineData("https://www.youtube.com/live/abcDEF_12-3", 0)]
    [InlineData("https://www.youtube.com/v/abcDEF_12-3", 0)]
    public void Accepts_each_link_form_and_start_format_and_round_trips(string link, int start)
    {
        Assert.True(YouTubeUrl.TryParse(link, out YouTubeVideo video));
        Assert.Equal("abcDEF_12-3", video.Id);
        Assert.Equal(start, video.StartSeconds);
        // The canonical form adds &t=Ns only for a positive start, so 90 gives &t=90s and 0 adds
        // nothing.
        Assert.Equal("https://www.youtube.com/watch?v=abcDEF_12-3" + (start > 0 ? $"&t={start}s" : ""), video.CanonicalUrl);
        Assert.True(YouTubeUrl.TryParse(video.CanonicalUrl, out YouTubeVideo again));
        Assert.Equal(video, again);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("   ")]
    [InlineData("https://vimeo.com/watch?v=abcDEF_12-3")]
    [InlineData("https://youtube.com.example.org/watch?v=abcDEF_12-3")]
    [InlineData("ftp://www.youtube.com/watch?v=abcDEF_12-3")]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12")]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12-3x")]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12+3")]
    [InlineData("https://www.youtube.com/playlist?list=abcDEF_12-3")]
    [InlineData("https://youtu.be/abcDEF_12-3/extra")]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12-3&t=soon")]
    [InlineData("https://www.youtube.com/watch?v=abcDEF_12-3&t=999999999h")]
    public void Refuses_anything_else(string? text)
    {
        Assert.False(YouTubeUrl.TryParse(text, out _));
        Assert.False(ConfigurationStore.TryGetVideoUri(text, out _));
    }
}
