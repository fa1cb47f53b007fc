/*
 * Drives GraphiteSeekBar and GraphiteVolumeSlider through their protected mouse handlers, called
 * by reflection, and records which events each sequence raises.
 */
namespace YTPlayer.Tests;

public class GraphiteControlTests
{
    [Fact]
    public void Seek_bar_maps_a_click_or_drag_to_seconds_only_when_it_can_seek() => Ui.Run(() =>
    {
        using GraphiteSeekBar bar = new() { Size = new(200, 20), Duration = 300 };
        List<double> seeks = [];
        bar.SeekRequested += (_, e) => seeks.Add(e.Seconds);

        // The track runs from the thumb's radius (5) to 195, so x = 100 is its middle.
        Ui.Mouse(bar, "OnMouseDown", MouseButtons.Left, 100, 10);
        // A left-button drag far past the right end clamps to 300, the full Duration, after the
        // click at x = 100 gave 150.
        Ui.Mouse(bar, "OnMouseMove", MouseButtons.Left, 400, 10);
        // This buttonless move, the right click, the click on the disabled bar and the click at
        // zero Duration each raise nothing.
        Ui.Mouse(bar, "OnMouseMove", MouseButtons.None, 50, 10);
        Ui.Mouse(bar, "OnMouseDown", MouseButtons.Right, 50, 10);
        bar.Enabled = false;
        Ui.Mouse(bar, "OnMouseDown", MouseButtons.Left, 50, 10);
        bar.Enabled = true;
        bar.Duration = 0;
        Ui.Mouse(bar, "OnMouseDown", MouseButtons.Left, 50, 10);

        Assert.Equal([150, 300], seeks);
    });

    [Fact]
    public void Volume_slider_clamps_and_raises_VolumeChanged_on_each_change() => Ui.Run(() =>
    {
        using GraphiteVolumeSlider slider = new() { Size = new(200, 20), Volume = 0.5f };
        List<float> changes = [];
        slider.VolumeChanged += (_, _) => changes.Add(slider.Volume);

        Ui.Mouse(slider, "OnMouseDown", MouseButtons.Left, 100, 10);
        // Dragging left of the track gives 0, and the second move, still left of it, raises
        // nothing. The first click at the middle keeps 0.5 and raises nothing either.
        Ui.Mouse(slider, "OnMouseMove", MouseButtons.Left, -40, 10);
        Ui.Mouse(slider, "OnMouseMove", MouseButtons.Left, -10, 10);
        // 2 clamps to 1 and raises one event; setting 1 again changes nothing.
        slider.Volume = 2;
        slider.Volume = 1;

        Assert.Equal([0f, 1f], changes);
    });
}
