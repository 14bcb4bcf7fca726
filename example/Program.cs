/*
 * Builds a service with two accounts, one friendship and the multiplayer privilege, and wires a
 * platform manager's events to console output. It then signs in, asks for friends and the
 * multiplayer state, switches to constrained mode and drops the privilege.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using PlatformSdk;
using PlatformTools.Core;

var service = new PlatformService { ActiveUserId = "alice" };
service.Accounts["alice"] = "Alice";
service.Accounts["bob"] = "Bob";
service.Friends["alice"] = new List<string> { "bob" };
service.Privileges.Add(Privilege.Multiplayer);

var platform = new PlatformManager(new PlatformConfig { Platform = Platform.Xbox }, service);
var graphics = ConsoleGraphicsQualityMode.Quality;
platform.OnPlatformInitialized += () => Console.WriteLine($"Initialized on {platform.Config.Platform}");
platform.UserManager.OnSignedIn += () => Console.WriteLine($"Signed in as {platform.UserManager.User.Name}");
platform.AccessManager.OnUserPrivilegeChanged += () => Console.WriteLine("Privileges changed");
platform.SuspendAndConstrainManager.OnConstrainedModeActivated += constrained =>
{
    if (constrained)
    {
        graphics = ConsoleGraphicsQualityMode.Constrained;
        Console.WriteLine($"Graphics mode: {graphics}");
    }
};

platform.Initialize();
// Signing in before the queries matters: while signed out, the friend list comes back empty and
// the privilege as Unknown.
platform.SignIn();
platform.FriendlistManager.GetFriendsList(friends => Console.WriteLine("Friends: " + string.Join(", ", friends.Select(f => f.Name))));
platform.AccessManager.CheckPrivilegeState(Privilege.Multiplayer, state => Console.WriteLine($"Multiplayer: {state}"));
service.SetConstrained(true);

// This is not reported at once; the access manager only sees the removal on its next periodic
// re-answer, which the loop below gives time for.
service.Privileges.Remove(Privilege.Multiplayer);
var clock = Stopwatch.StartNew();
while (clock.Elapsed.TotalSeconds < 10.5)
{
    platform.Update();
    Thread.Sleep(16);
}
