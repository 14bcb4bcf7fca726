namespace PlatformTools.Core
{
    /// <summary>
    /// Describes the graphics mode of the device on consoles.
    /// </summary>
    public enum ConsoleGraphicsQualityMode
    {
        /// <summary>
        /// Constrained is a separate value from the three user-facing quality modes.
        /// </summary>
        Performance,
        Balanced,
        Quality,
        Constrained
    }
}
