/*
 * Declares a platform access contract in which privileges are checked by privilege alone and
 * permissions by target user and user type. Each check either returns its state directly or
 * delivers it later to a callback, and two events report changes.
 */
using System;

namespace PlatformTools.Core
{
    /// <summary>
    /// Denotes a manager that handles the privileges API of a platform.
    /// </summary>
    public interface IAccessManager
    {
        //----- Privilege

        event Action OnUserPrivilegeChanged;
        event Action<Privilege, bool> OnUserPrivilegeResolved;

        void ResolvePrivilege(Privilege privilege);
        void CheckPrivilegeState(Privilege privilege, Action<PrivilegeState> callback);
        PrivilegeState CheckPrivilegeStateSync(Privilege privilege);
        /// <summary>
        /// Takes the same privilege and callback that were passed to CheckPrivilegeState.
        /// </summary>
        void UnregisterPrivilegeCallback(Privilege privilege, Action<PrivilegeState> callback);

        //----- Permission

        void CheckPermissionState(Permission permission, string targetUserId, UserType targetUserType, Action<PermissionState> callback);
        PermissionState CheckPermissionStateSync(Permission permission, string targetUserId, UserType targetUserType);
        /// <summary>
        /// Takes the same arguments as CheckPermissionState, with userType matching targetUserType.
        /// </summary>
        void UnregisterPermissionCallback(Permission permission, string targetUserId, UserType userType, Action<PermissionState> callback);
    }
}
