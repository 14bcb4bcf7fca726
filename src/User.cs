namespace PlatformTools.Core
{
    /// <summary>
    /// Describes a user that has signed in on the platform.
    /// </summary>
    public class User
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
