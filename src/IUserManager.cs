using System;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a manager that handles the user of a platform.
    /// </summary>
    public interface IUserManager
    {
        /// <summary>
        /// Event that is fired when the user has signed in on the platform.
        /// </summary>
        event Action OnSignedIn;

        /// <summary>
        /// Event that is fired when the user has signed out of the platform.
        /// </summary>
        event Action OnSignedOut;

        /// <summary>
        /// Gets a value that indicates whether a user has signed in on
        /// the platform.
        /// </summary>
        bool SignedIn { get; }

        /// <summary>
        /// Gets the signed in user, or null if no user has signed in.
        /// </summary>
        User User { get; }
    }
}
