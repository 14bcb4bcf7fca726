/*
 * Looks a user's name up in the service's accounts and answers the resulting profile to the passed
 * callback and to callbacks registered for that user id. It also forwards profile-card requests to
 * the service.
 */
using System;
using System.Linq;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Answers profiles from the platform's accounts and shows the system's profile card.
    /// </summary>
    public class ProfileManager : IProfileManager
    {
        private readonly PlatformService _service;
        private readonly CallbackRegistry<string, Action<string, Profile>> _callbacks = new();

        public ProfileManager(PlatformService service)
        {
            _service = service;
        }

        public void GetProfile(string userId, Action<string, Profile> callback)
        {
            var name = _service.GetName(userId);
            // A user id without an account yields a null profile rather than no answer.
            var profile = name == null ? null : new Profile { UserId = userId, Name = name };
            callback?.Invoke(userId, profile);
            // The passed callback is skipped here, so one that is also registered for the id is
            // answered only once.
            foreach (var registered in _callbacks.Get(userId).Where(other => other != callback))
            {
                registered(userId, profile);
            }
        }

        public void RegisterProfileCallback(string userId, Action<string, Profile> callback) => _callbacks.Register(userId, callback);

        public void UnregisterProfileCallback(string userId, Action<string, Profile> callback) => _callbacks.Unregister(userId, callback);

        public void ShowProfileCard(string userId) => _service.ShowProfileCard(userId);
    }
}
