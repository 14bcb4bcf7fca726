using System;
using System.Collections.Generic;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a manager that handles the friendlist of a platform.
    /// </summary>
    public interface IFriendlistManager
    {
        /// <summary>
        /// Gets the user's friends list
        /// </summary>
        void GetFriendsList(Action<List<Profile>> callback);

        /// <summary>
        /// Remove the callback from callback manager.
        /// </summary>
        void UnregisterCallback(Action<List<Profile>> callback);

        /// <summary>
        /// Checks if user with userID is a friend of the current user.
        /// </summary>
        bool IsFriendWith(string userId);
    }
}
