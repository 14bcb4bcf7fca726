/*
 * Answers privilege and permission questions for the signed-in user from the service, both on
 * request and again on each periodic pass. The synchronous checks return Unknown while nobody is
 * signed in and otherwise ask the service. The callback forms register first, then answer every
 * callback under that key. Each periodic pass re-answers every registered privilege and
 * permission, remembers the last privilege states, and raises the change event once when any of
 * them differed.
 */
using System;
using System.Collections.Generic;
using PlatformSdk;

namespace PlatformTools.Core
{
    /// <summary>
    /// Answers privileges and permissions from the platform's services, and answers again every 10 seconds.
    /// </summary>
    public class AccessManager : TimeBalancedManager, IAccessManager
    {
        private readonly PlatformService _service;
        private readonly IUserManager _userManager;
        private readonly CallbackRegistry<Privilege, Action<PrivilegeState>> _privilegeCallbacks = new();
        private readonly CallbackRegistry<(Permission, string, UserType), Action<PermissionState>> _permissionCallbacks = new();
        /// <summary>
        /// Holds the last state answered per privilege; a privilege answered for the first time has
        /// no entry, so that answer never counts as a change.
        /// </summary>
        private readonly Dictionary<Privilege, PrivilegeState> _answeredPrivileges = new();

        public AccessManager(PlatformService service, IUserManager userManager)
        {
            _service = service;
            _userManager = userManager;
        }

        public event Action OnUserPrivilegeChanged;

        public event Action<Privilege, bool> OnUserPrivilegeResolved;

        protected override int UpdateTimeInSeconds => 10;

        public void ResolvePrivilege(Privilege privilege)
        {
            // The && means the service is not asked while signed out, so a resolvable privilege is
            // not added then and the answer is false.
            var held = _userManager.SignedIn && _service.ResolvePrivilege(privilege);
            OnUserPrivilegeResolved?.Invoke(privilege, held);
        }

        public void CheckPrivilegeState(Privilege privilege, Action<PrivilegeState> callback)
        {
            // Registering before answering lets the new callback get the immediate answer along
            // with the others under the same privilege.
            _privilegeCallbacks.Register(privilege, callback);
            if (AnswerPrivilege(privilege))
            {
                OnUserPrivilegeChanged?.Invoke();
            }
        }

        public PrivilegeState CheckPrivilegeStateSync(Privilege privilege)
        {
            if (!_userManager.SignedIn)
            {
                return PrivilegeState.Unknown;
            }

            return _service.Privileges.Contains(privilege) ? PrivilegeState.Granted : PrivilegeState.Denied;
        }

        public void UnregisterPrivilegeCallback(Privilege privilege, Action<PrivilegeState> callback) => _privilegeCallbacks.Unregister(privilege, callback);

        public void CheckPermissionState(Permission permission, string targetUserId, UserType targetUserType, Action<PermissionState> callback)
        {
            _permissionCallbacks.Register((permission, targetUserId, targetUserType), callback);
            // Permission answers keep no previous state and raise no event.
            AnswerPermission((permission, targetUserId, targetUserType));
        }

        public PermissionState CheckPermissionStateSync(Permission permission, string targetUserId, UserType targetUserType)
        {
            if (!_userManager.SignedIn)
            {
                return PermissionState.Unknown;
            }

            return _service.CheckPermission(permission, targetUserId, targetUserType) ? PermissionState.Allowed : PermissionState.Denied;
        }

        public void UnregisterPermissionCallback(Permission permission, string targetUserId, UserType userType, Action<PermissionState> callback) => _permissionCallbacks.Unregister((permission, targetUserId, userType), callback);

        protected override void OnTimeUpdate()
        {
            var changed = false;
            foreach (var privilege in _privilegeCallbacks.Keys)
            {
                // The |= operator evaluates every AnswerPrivilege call, so each privilege is
                // answered even after one has changed.
                changed |= AnswerPrivilege(privilege);
            }

            foreach (var permission in _permissionCallbacks.Keys)
            {
                AnswerPermission(permission);
            }

            if (changed)
            {
                OnUserPrivilegeChanged?.Invoke();
            }
        }

        // Tells whether the state differs from the state last answered for the privilege.
        private bool AnswerPrivilege(Privilege privilege)
        {
            var state = CheckPrivilegeStateSync(privilege);
            // For example, a last answer of Granted and a state of Denied gives true; Unknown
            // followed by Granted after sign-in also gives true.
            var changed = _answeredPrivileges.TryGetValue(privilege, out var last) && last != state;
            _answeredPrivileges[privilege] = state;
            // Get hands back a copy, so a callback that unregisters itself doesn't disturb this
            // loop.
            foreach (var callback in _privilegeCallbacks.Get(privilege))
            {
                callback(state);
            }

            return changed;
        }

        private void AnswerPermission((Permission permission, string targetUserId, UserType userType) key)
        {
            var state = CheckPermissionStateSync(key.permission, key.targetUserId, key.userType);
            foreach (var callback in _permissionCallbacks.Get(key))
            {
                callback(state);
            }
        }
    }
}
