namespace PlatformTools.Core
{
    /// <summary>
    /// Describes the public profile of a user on the platform.
    /// </summary>
    public class Profile
    {
        public string UserId { get; set; }

        public string Name { get; set; }
    }
}
