namespace PlatformTools.Core
{
    /// <summary>
    /// Describes whether the user may do something with a target user.
    /// </summary>
    public enum PermissionState
    {
        /// <summary>
        /// Unknown is the default value and the answer while nobody is signed in.
        /// </summary>
        Unknown,
        Allowed,
        Denied
    }
}
