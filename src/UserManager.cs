using System;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Signs the user in and out through the platform's services.
    /// </summary>
    public class UserManager : IUserManager
    {
        private readonly PlatformService _service;

        public UserManager(PlatformService service)
        {
            _service = service;
        }

        public event Action OnSignedIn;

        public event Action OnSignedOut;

        public bool SignedIn => User != null;

        public User User { get; private set; }

        /// <summary>
        /// Signs in the account picked at the system's prompt; nothing changes when it has no account.
        /// </summary>
        public void SignIn()
        {
            var name = _service.GetName(_service.ActiveUserId);
            if (name == null)
            {
                return;
            }

            User = new User { Id = _service.ActiveUserId, Name = name };
            OnSignedIn?.Invoke();
        }

        public void SignOut()
        {
            if (User == null)
            {
                return;
            }

            User = null;
            OnSignedOut?.Invoke();
        }
    }
}
