namespace PlatformTools.Core
{
    /// <summary>
    /// Represents the types of users that a permission is applied to.
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// Each value names the kind of identity that a target user id in a permission check refers
        /// to.
        /// </summary>
        XboxLive,
        CrossNetworkUser,
        CrossNetworkFriend
    }

    /// <summary>
    /// Describes a user privilege.
    /// </summary>
    public enum Privilege
    {
        /// <summary>
        /// Unknown comes first and is therefore the enum's default value, so a Privilege field or
        /// variable that is never assigned reads as Unknown instead of a real privilege. Inserting
        /// a member anywhere above the last one shifts the numbers of every member after it, which
        /// changes the meaning of any value stored or exchanged as an integer.
        /// </summary>
        Unknown,
        // Cross play privilege
        CrossPlay,
        // Clubs privilege
        Clubs,
        // Sessions privilege
        Sessions,
        // Broadcast privilege
        Broadcast,
        // Manage profile/gamertag privacy privilege
        ManageProfilePrivacy,
        // Record game-play with game DVR privilege
        GameDvr,
        // Multiplayer parties privilege
        MultiplayerParties,
        // Cloud managed session privilege
        CloudManageSession,
        // Cloud managed session client privilege
        CloudJoinSession,
        // Cloud saved games privilege
        CloudSavedGames,
        // Social network sharing privilege
        SocialNetworkSharing,
        // User generated content privilege
        UserGeneratedContent,
        // Communications privilege
        Communications,
        // Multiplayer privilege
        Multiplayer,
        // Add friends context privilege
        AddFriends
    }

    /// <summary>
    /// Describes a permission of the user.
    /// </summary>
    public enum Permission
    {
        /// <summary>
        /// Unknown comes first and is therefore the default value of any Permission that is never
        /// assigned. Members are numbered implicitly in order, so new members should be added at
        /// the end to keep the numbers of existing ones stable.
        /// </summary>
        Unknown,
        // Permission to communicate using text with a specified user
        CommunicateUsingText,
        // Permission to communicate using video with a specified user
        CommunicateUsingVideo,
        // Permission to communicate using voice with a specified user
        CommunicateUsingVoice,
        // Permission to allow the calling user to view the target user's profile
        ViewTargetProfile,
        // Permission to allow the calling user to see the target user's game history
        ViewTargetGameHistory,
        // Permission to allow the calling user to see the target user's video history
        ViewTargetVideoHistory,
        // Permission to allow the calling user to see the target user's music history
        ViewTargetMusicHistory,
        // Permission to allow the calling user to see the target user's exercise info
        ViewTargetExerciseInfo,
        // Permission to allow the calling user to see the target user's presence info
        ViewTargetPresence,
        // Permission to allow the calling user to see the target user's video status
        ViewTargetVideoStatus,
        // Permission to allow the calling user to see the target user's music status
        ViewTargetMusicStatus,
        // Permission to play multiplayer with a specified user
        PlayMultiplayer,
        // Permission to allow the calling user to view the target user's UGC
        ViewTargetUserCreatedContent,
        // Permission to allow the calling user to broadcast with Twitch
        BroadcastWithTwitch,
        // Permission to allow the calling user to view the target user's comment
        WriteComment,
        // Permission to allow the calling user to share item with target user
        ShareItem,
        // Permission to allow the calling user to share target user's content on external networks
        ShareTargetContentToExternalNetworks
    }
}
