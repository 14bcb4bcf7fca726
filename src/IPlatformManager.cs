using System;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a top-level manager that manages user, profile and access managers
    /// for a platform.
    /// </summary>
    public interface IPlatformManager
    {
        /// <summary>
        /// Event that is fired when a platform has been initialized.
        /// </summary>
        event Action OnPlatformInitialized;

        /// <summary>
        /// Gets the platform configuration.
        /// </summary>
        PlatformConfig Config { get; }

        /// <summary>
        /// Gets a value that indicates whether the platform has
        /// been initialized.
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// Gets the user manager.
        /// </summary>
        IUserManager UserManager { get; }

        /// <summary>
        /// Gets the user profile manager.
        /// </summary>
        IProfileManager ProfileManager { get; }

        /// <summary>
        /// Gets the application's suspend and constrain manager.
        /// </summary>
        ISuspendAndConstrainManager SuspendAndConstrainManager { get; }

        /// <summary>
        /// Gets the access management manager.
        /// </summary>
        IAccessManager AccessManager { get; }

        /// <summary>
        /// Gets the friendlist manager.
        /// </summary>
        IFriendlistManager FriendlistManager { get; }

        /// <summary>
        /// Signs in to the platform.
        /// </summary>
        void SignIn();

        /// <summary>
        /// Signs out from the platform.
        /// </summary>
        void SignOut();
    }
}
