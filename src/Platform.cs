namespace PlatformTools.Core
{
    /// <summary>
    /// Describes the platform that the game is running on.
    /// </summary>
    public enum Platform
    {
        /// <summary>
        /// Unknown is the default value, so an unset Platform reads as Unknown.
        /// </summary>
        Unknown,
        Steam,
        Xbox,
        PlayFab,
        MacAppStore
    }
}
