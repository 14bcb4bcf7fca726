/*
 * Builds the signed-in user's friend list as profiles named from the service's accounts and hands
 * it to every registered callback. This happens both when a callback is added and on each periodic
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Answers the signed-in user's friends, and answers again every 30 seconds.
    /// </summary>
    public class FriendlistManager : TimeBalancedManager, IFriendlistManager
    {
        private readonly PlatformService _service;
        private readonly IUserManager _userManager;
        private readonly List<Action<List<Profile>>> _callbacks = new();

        public FriendlistManager(PlatformService service, IUserManager userManager)
        {
            _service = service;
            _userManager = userManager;
        }

        protected override int UpdateTimeInSeconds => 30;

        public void GetFriendsList(Action<List<Profile>> callback)
        {
            if (!_callbacks.Contains(callback))
            {
                _callbacks.Add(callback);
            }

            // Answers all registered callbacks, not only the one just added.
            OnTimeUpdate();
        }

        public void UnregisterCallback(Action<List<Profile>> callback) => _callbacks.Remove(callback);

        public bool IsFriendWith(string userId) => FriendIds().Contains(userId);

        protected override void OnTimeUpdate()
        {
            var friends = FriendIds().Select(id => new Profile { UserId = id, Name = _service.GetName(id) }).ToList();
            foreach (var callback in _callbacks.ToArray())
            {
                // Each callback gets its own copy, so one that changes its list leaves the others'
                // lists intact.
                callback(friends.ToList());
            }
        }

        private List<string> FriendIds()
        {
            // While signed out, the answer is an empty list and the service is not asked.
            return _userManager.SignedIn ? _service.GetFriends(_userManager.User.Id) : new List<string>();
        }
    }
}
