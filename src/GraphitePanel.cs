namespace YTPlayer;

public class GraphitePanel : Panel
{
    public GraphitePanel()
    {
        DoubleBuffered = true;
    }
}
