/*
 * Builds one user, friend list, access, profile and lifecycle manager over a shared service and
 * exposes them through interfaces. The friend list and access managers read sign-in state from the
 * same user manager. The game's once-a-frame Update drives their periodic re-answering.
 */
using System;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Creates the platform's managers over its services and runs their periodic updates.
    /// </summary>
    public class PlatformManager : IPlatformManager
    {
        private readonly UserManager _userManager;
        private readonly FriendlistManager _friendlistManager;
        private readonly AccessManager _accessManager;

        public PlatformManager(PlatformConfig config, PlatformService service)
        {
            Config = config;
            // Created first because the friend list and access managers take it in their
            // constructors.
            _userManager = new UserManager(service);
            _friendlistManager = new FriendlistManager(service, _userManager);
            _accessManager = new AccessManager(service, _userManager);
            ProfileManager = new ProfileManager(service);
            SuspendAndConstrainManager = new SuspendAndConstrainManager(service);
        }

        public event Action OnPlatformInitialized;

        public PlatformConfig Config { get; }

        public bool Initialized { get; private set; }

        public IUserManager UserManager => _userManager;

        public IProfileManager ProfileManager { get; }

        public ISuspendAndConstrainManager SuspendAndConstrainManager { get; }

        public IAccessManager AccessManager => _accessManager;

        public IFriendlistManager FriendlistManager => _friendlistManager;

        public void Initialize()
        {
            // Initializing only sets the flag and raises the event; signing in is a separate call.
            Initialized = true;
            OnPlatformInitialized?.Invoke();
        }

        public void SignIn() => _userManager.SignIn();

        public void SignOut() => _userManager.SignOut();

        /// <summary>
        /// Called by the game once a frame.
        /// </summary>
        public void Update()
        {
            // Only these two have periodic work; the profile and lifecycle managers act on calls
            // or service events.
            _friendlistManager.Update();
            _accessManager.Update();
        }
    }
}
