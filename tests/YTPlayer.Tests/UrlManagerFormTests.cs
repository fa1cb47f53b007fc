/*
 * Tests UrlManagerForm as a shown dialog. Adding, editing, removing after a confirmation, and
 * selecting all work on the dialog's own Videos list, never on the list passed in. Each kind of
 * bad input is refused with a warning, and the list and selection stay as they were.
 */
namespace YTPlayer.Tests;

public class UrlManagerFormTests
{
    private const string First = "https://www.youtube.com/watch?v=abcDEF_12-3";
    private const string Second = "https://www.youtube.com/watch?v=zyxWVU_98-7";

    [Fact]
    public void Adds_edits_removes_and_selects_on_a_copy_of_the_list() => Ui.Run(() =>
    {
        List<VideoEntry> original = [new("First", First), new("Second", Second)];
        using UrlManagerForm dialog = new(original, original[1]);
        dialog.Show();
        ListBox list = Ui.Field<ListBox>(dialog, "VideoList");
        TextBox name = Ui.Field<TextBox>(dialog, "NameBox"), url = Ui.Field<TextBox>(dialog, "UrlBox");
        void Click(string button) => Ui.Field<GraphiteButton>(dialog, button).PerformClick();
        // Passing original[1] selects index 1 and fills both boxes from it.
        Assert.Equal((1, "Second", Second), (list.SelectedIndex, name.Text, url.Text));

        name.Text = "  Third ";
        // The name is trimmed, and the bare short link with t=1m becomes a watch URL with &t=60s.
        // The added entry becomes SelectedVideo.
        url.Text = "youtu.be/Q1w2E3r4T5y?t=1m";
        Click("AddBt");
        Assert.Equal(new VideoEntry("Third", "https://www.youtube.com/watch?v=Q1w2E3r4T5y&t=60s"), dialog.SelectedVideo);

        list.SelectedIndex = 0;
        name.Text = "first";
        // Save renames the selected entry; "first" differs from its own old name only in case,
        // which is allowed.
        Click("SaveBt");
        // The first Remove is declined with Cancel, so nothing changes; the question already uses
        // the new name.
        Func<string> question = Ui.AnswerMessage("CancelBt");
        Click("RemoveBt");
        Assert.Equal("Remove \"first\" from the list?", question());
        Assert.Equal(["first", "Second", "Third"], list.Items.Cast<string>());

        Ui.AnswerMessage("ConfirmBt");
        Click("RemoveBt");
        Assert.Equal([new VideoEntry("Second", Second), new VideoEntry("Third", "https://www.youtube.com/watch?v=Q1w2E3r4T5y&t=60s")], dialog.Videos);
        // Removing the selected first entry moves the selection to the new first entry, Second.
        Assert.Equal(dialog.Videos[0], dialog.SelectedVideo);
        // The list given to the constructor is unchanged by all of this.
        Assert.Equal([new VideoEntry("First", First), new VideoEntry("Second", Second)], original);
    });

    [Theory]
    [InlineData(" ", Second, "Enter a name for the video.")]
    [InlineData("FIRST", Second, "Another video is already named \"FIRST\". Choose a different name.")]
    [InlineData("New", "https://example.com/watch?v=zyxWVU_98-7", "Enter a YouTube video link")]
    public void Refuses_an_empty_or_taken_name_and_a_link_that_is_not_a_video(string name, string url, string warning) => Ui.Run(() =>
    {
        using UrlManagerForm dialog = new([new("First", First)], null);
        dialog.Show();
        Ui.Field<TextBox>(dialog, "NameBox").Text = name;
        Ui.Field<TextBox>(dialog, "UrlBox").Text = url;
        Func<string> shown = Ui.AnswerMessage("ConfirmBt");

        Ui.Field<GraphiteButton>(dialog, "AddBt").PerformClick();

        // StartsWith is used because a warning may carry further text after this part.
        Assert.StartsWith(warning, shown());
        Assert.Equal([new VideoEntry("First", First)], dialog.Videos);
        Assert.Null(dialog.SelectedVideo);
    });
}
