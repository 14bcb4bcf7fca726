namespace PlatformTools.Core
{
    /// <summary>
    /// Describes whether the user holds a privilege.
    /// </summary>
    public enum PrivilegeState
    {
        /// <summary>
        /// Unknown is the default value and the answer while nobody is signed in.
        /// </summary>
        Unknown,
        Granted,
        Denied
    }
}
