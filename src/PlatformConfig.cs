namespace PlatformTools.Core
{
    /// <summary>
    /// Holds the configuration of the platform that the game runs on.
    /// </summary>
    public class PlatformConfig
    {
        public Platform Platform { get; set; }
    }
}
