using System;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a manager that handles profiles of a platform.
    /// </summary>
    public interface IProfileManager
    {
        /// <summary>
        /// Gets the profile of the user with the specified user id.
        /// </summary>
        void GetProfile(string userId, Action<string, Profile> callback);

        /// <summary>
        /// Registers a callback that will be called when the
        /// profile of the user with the specified user id
        /// is awailable.
        /// </summary>
        void RegisterProfileCallback(string userId, Action<string, Profile> callback);

        /// <summary>
        /// Unregisters a callback that was previously registered with a call to
        /// RegisterProfileCallback.
        /// </summary>
        void UnregisterProfileCallback(string userId, Action<string, Profile> callback);

        /// <summary>
        /// Shows the gamer card of the user with the specified user id.
        /// </summary>
        void ShowProfileCard(string userId);
    }
}
