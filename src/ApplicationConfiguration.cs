namespace YTPlayer;

/// <summary>
/// The start-up settings that the Windows Forms generator writes on newer .NET; net48 has no
/// generator, so they are written here.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
