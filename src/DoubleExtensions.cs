namespace YTPlayer;

/// <summary>
/// double.IsFinite, which net48 and the Polyfill package lack.
/// </summary>
internal static class DoubleExtensions
{
    extension(double)
    {
        public static bool IsFinite(double value) => !double.IsNaN(value) && !double.IsInfinity(value);
    }
}
