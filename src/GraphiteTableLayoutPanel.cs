namespace YTPlayer;

public class GraphiteTableLayoutPanel : TableLayoutPanel
{
    public GraphiteTableLayoutPanel()
    {
        DoubleBuffered = true;
    }
}
