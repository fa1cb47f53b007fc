using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace YTPlayer;

public partial class UrlManagerForm : GraphiteForm
{
    public UrlManagerForm()
    {
        InitializeComponent();
    }

    internal UrlManagerForm(IEnumerable<VideoEntry> videos, VideoEntry? selected) : this()
    {
        // The dialog edits its own list, so Cancel leaves the caller's list as it was.
        Videos.AddRange(videos);
        ShowVideos(Videos.FindIndex(video => video.Name == selected?.Name));
    }

    internal List<VideoEntry> Videos { get; } = [];

    internal VideoEntry? SelectedVideo => VideoList.SelectedIndex >= 0 ? Videos[VideoList.SelectedIndex] : null;

    private void ShowVideos(int index)
    {
        VideoList.Items.Clear();
        VideoList.Items.AddRange(Videos.Select(video => (object)video.Name).ToArray());
        VideoList.SelectedIndex = index;
        VideoList_SelectedIndexChanged(VideoList, EventArgs.Empty);
    }

    private void VideoList_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveBt.Enabled = RemoveBt.Enabled = SelectedVideo is not null;
        if (SelectedVideo is null) return;
        NameBox.Text = SelectedVideo.Name;
        UrlBox.Text = SelectedVideo.Url;
    }

    private void AddBt_Click(object sender, EventArgs e)
    {
        if (ReadFields(-1) is not VideoEntry video) return;
        Videos.Add(video);
        ShowVideos(Videos.Count - 1);
    }

    private void SaveBt_Click(object sender, EventArgs e)
    {
        int index = VideoList.SelectedIndex;
        if (index < 0 || ReadFields(index) is not VideoEntry video) return;
        Videos[index] = video;
        ShowVideos(index);
    }

    private void RemoveBt_Click(object sender, EventArgs e)
    {
        int index = VideoList.SelectedIndex;
        if (index < 0 || GraphiteMessageDialog.ShowMessage(this, $"Remove \"{Videos[index].Name}\" from the list?",
                MessageBoxIcon.Warning, true) != DialogResult.Yes) return;
        Videos.RemoveAt(index);
        ShowVideos(Math.Min(index, Videos.Count - 1));
    }

    /// <summary>
    /// The entry that the fields describe, with the canonical link, or null after a warning that
    /// says what to fix. The entry at <paramref name="index"/> is the one being edited, so its own
    /// name does not count as taken.
    /// </summary>
    private VideoEntry? ReadFields(int index)
    {
        string name = NameBox.Text.Trim();
        Uri? uri = null;
        string? problem = name.Length == 0 ? "Enter a name for the video."
            : Videos.Where((video, i) => i != index).Any(video => video.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                ? $"Another video is already named \"{name}\". Choose a different name."
            : !ConfigurationStore.TryGetVideoUri(UrlBox.Text, out uri)
                ? "Enter a YouTube video link, for example https://www.youtube.com/watch?v=… or https://youtu.be/…"
            : null;
        if (problem is null) return new(name, uri!.AbsoluteUri);
        GraphiteMessageDialog.ShowMessage(this, problem, MessageBoxIcon.Warning, false);
        return null;
    }

    private void CloseBt_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }
}
