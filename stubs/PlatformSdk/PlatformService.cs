// Stand-in for the platform's own services (accounts, sign-in, friends, privileges, privacy,
// system UI and the application's lifecycle), which these machines lack: it answers from the
// state it holds, which the game or a test sets.
using System;
using System.Collections.Generic;
using PlatformTools.Core;

namespace PlatformSdk
{
    /// <summary>
    /// Stands in for the platform's services.
    /// </summary>
    public class PlatformService
    {
        public event Action<bool> ConstrainedChanged;
        public event Action Suspending;
        public event Action ForceQuitting;
        public event Action Resuming;

        /// <summary>
        /// The account picked at the system's sign-in prompt; null when nobody.
        /// </summary>
        public string ActiveUserId { get; set; }

        public Dictionary<string, string> Accounts { get; } = new();

        public Dictionary<string, List<string>> Friends { get; } = new();

        public HashSet<Privilege> Privileges { get; } = new();

        public HashSet<Privilege> Resolvable { get; } = new();

        public HashSet<(UserType, string)> Blocked { get; } = new();

        public string ShownProfileCard { get; private set; }

        public string GetName(string userId)
        {
            return userId != null && Accounts.TryGetValue(userId, out var name) ? name : null;
        }

        public List<string> GetFriends(string userId)
        {
            return Friends.TryGetValue(userId, out var friends) ? friends : new List<string>();
        }

        public bool ResolvePrivilege(Privilege privilege)
        {
            if (Resolvable.Contains(privilege))
            {
                Privileges.Add(privilege);
            }

            return Privileges.Contains(privilege);
        }

        public bool CheckPermission(Permission permission, string targetUserId, UserType targetUserType)
        {
            return !Blocked.Contains((targetUserType, targetUserId));
        }

        public void ShowProfileCard(string userId) => ShownProfileCard = userId;

        public void SetConstrained(bool constrained) => ConstrainedChanged?.Invoke(constrained);

        public void Suspend() => Suspending?.Invoke();

        public void ForceQuit() => ForceQuitting?.Invoke();

        public void Resume() => Resuming?.Invoke();
    }
}
