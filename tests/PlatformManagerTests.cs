/*
 * Exercises the platform manager's sign-in, profile, friend list, privilege, permission and
 * lifecycle paths against a service holding two accounts, with alice active and friends with bob.
 * xUnit builds a fresh instance per test, so each test starts initialized but signed out.
 */
using System;
using System.Collections.Generic;
using PlatformSdk;
using PlatformTools.Core;
using Xunit;

public class PlatformManagerTests
{
    private readonly PlatformService _service = new PlatformService { ActiveUserId = "alice" };
    private readonly PlatformManager _platform;

    public PlatformManagerTests()
    {
        _service.Accounts["alice"] = "Alice";
        _service.Accounts["bob"] = "Bob";
        _service.Friends["alice"] = new List<string> { "bob" };
        _platform = new PlatformManager(new PlatformConfig { Platform = Platform.Xbox }, _service);
        _platform.Initialize();
    }

    [Fact]
    public void SignsInTheActiveAccountAndOut()
    {
        var events = new List<string>();
        _platform.UserManager.OnSignedIn += () => events.Add("in");
        _platform.UserManager.OnSignedOut += () => events.Add("out");

        _platform.SignIn();
        Assert.Equal("Alice", _platform.UserManager.User.Name);
        _platform.SignOut();
        Assert.False(_platform.UserManager.SignedIn);

        // No account has this id, so SignIn returns with no user and no event, leaving only in and
        // out recorded.
        _service.ActiveUserId = "nobody";
        _platform.SignIn();
        Assert.Null(_platform.UserManager.User);
        Assert.Equal(new[] { "in", "out" }, events);
    }

    [Fact]
    public void AnswersProfilesToRegisteredCallbacks()
    {
        var profiles = _platform.ProfileManager;
        var answered = new List<string>();
        Action<string, Profile> registered = (id, profile) => answered.Add(profile?.Name ?? "none");
        Action<string, Profile> removed = (id, profile) => answered.Add("removed");
        profiles.RegisterProfileCallback("bob", registered);
        // Registered and then unregistered, this callback never answers, while the first one stays
        // registered for bob.
        profiles.RegisterProfileCallback("bob", removed);
        profiles.UnregisterProfileCallback("bob", removed);

        // The inline callback answers first with bob:Bob, then the registered one adds Bob.
        profiles.GetProfile("bob", (id, profile) => answered.Add(id + ":" + profile.Name));
        // Carol has no account, so the profile is null. Registered is the passed callback and is
        // skipped among the registered ones, so none is added only once.
        profiles.GetProfile("carol", registered);
        profiles.ShowProfileCard("bob");

        Assert.Equal(new[] { "bob:Bob", "Bob", "none" }, answered);
        Assert.Equal("bob", _service.ShownProfileCard);
    }

    [Fact]
    public void AnswersTheSignedInUsersFriends()
    {
        var friends = _platform.FriendlistManager;
        var lists = new List<List<Profile>>();
        Action<List<Profile>> removed = list => lists.Add(null);
        friends.GetFriendsList(removed);
        friends.UnregisterCallback(removed);
        // GetFriendsList answered removed at once, so its entry is cleared.
        lists.Clear();

        // Still signed out, so this answer is an empty list.
        friends.GetFriendsList(lists.Add);
        _platform.SignIn();
        // The lists.Add method group makes an equal delegate, so it isn't added again; this call
        // adds exactly one list, bringing the count to 2.
        friends.GetFriendsList(lists.Add);

        Assert.Equal(2, lists.Count);
        Assert.Empty(lists[0]);
        Assert.Equal("Bob", Assert.Single(lists[1]).Name);
        Assert.True(friends.IsFriendWith("bob"));
        Assert.False(friends.IsFriendWith("carol"));
    }

    [Fact]
    public void AnswersPrivilegesAndReportsChangesAndResolves()
    {
        var access = _platform.AccessManager;
        var states = new List<PrivilegeState>();
        var events = new List<string>();
        access.OnUserPrivilegeChanged += () => events.Add("changed");
        access.OnUserPrivilegeResolved += (privilege, held) => events.Add($"{privilege}:{held}");
        _service.Privileges.Add(Privilege.Multiplayer);
        _service.Resolvable.Add(Privilege.Clubs);

        // Signed out, this answers Unknown; being the first answer, it raises no change.
        access.CheckPrivilegeState(Privilege.Multiplayer, states.Add);
        _platform.SignIn();
        // The same equal delegate means there is one callback; Granted differs from Unknown, which
        // records changed.
        access.CheckPrivilegeState(Privilege.Multiplayer, states.Add);
        // Broadcast is neither held nor resolvable, giving false; Clubs is resolvable, so it is
        // added and then reads Granted.
        access.ResolvePrivilege(Privilege.Broadcast);
        access.ResolvePrivilege(Privilege.Clubs);

        Assert.Equal(new[] { PrivilegeState.Unknown, PrivilegeState.Granted }, states);
        Assert.Equal(PrivilegeState.Granted, access.CheckPrivilegeStateSync(Privilege.Clubs));
        Assert.Equal(PrivilegeState.Denied, access.CheckPrivilegeStateSync(Privilege.Broadcast));
        Assert.Equal(new[] { "changed", "Broadcast:False", "Clubs:True" }, events);
    }

    [Fact]
    public void DeniesPermissionsForBlockedIdentities()
    {
        var access = _platform.AccessManager;
        var states = new List<PermissionState>();
        Action<PermissionState> removed = state => states.Add(PermissionState.Unknown);
        // Blocks are keyed by user type and id together, so bob counts as blocked only as an
        // XboxLive user.
        _service.Blocked.Add((UserType.XboxLive, "bob"));
        _platform.SignIn();
        access.CheckPermissionState(Permission.PlayMultiplayer, "bob", UserType.CrossNetworkUser, removed);
        access.UnregisterPermissionCallback(Permission.PlayMultiplayer, "bob", UserType.CrossNetworkUser, removed);
        // The check answered removed immediately, so its entry is cleared after unregistering.
        states.Clear();

        access.CheckPermissionState(Permission.PlayMultiplayer, "bob", UserType.XboxLive, states.Add);
        access.CheckPermissionState(Permission.PlayMultiplayer, "bob", UserType.CrossNetworkUser, states.Add);

        Assert.Equal(new[] { PermissionState.Denied, PermissionState.Allowed }, states);
    }

    [Fact]
    public void HandsLifecycleEventsAndRegisteredTypesOn()
    {
        var suspend = _platform.SuspendAndConstrainManager;
        var events = new List<string>();
        List<Type> quitting = null;
        suspend.OnConstrainedModeActivated += constrained => events.Add($"constrained:{constrained}");
        suspend.OnSuspendEvent += () => events.Add("suspend");
        suspend.OnResumeEvent += () => events.Add("resume");
        suspend.OnSuspendForceQuit += types => quitting = types;
        suspend.Register(typeof(string));
        suspend.Register(typeof(int));
        suspend.Unregister(typeof(int));

        _service.SetConstrained(true);
        _service.Suspend();
        // Force quit is recorded through quitting rather than events, which is why events holds
        // three entries.
        _service.ForceQuit();
        _service.Resume();

        Assert.Equal(new[] { "constrained:True", "suspend", "resume" }, events);
        // Only string remains because int was unregistered.
        Assert.Equal(new[] { typeof(string) }, quitting);
    }
}
