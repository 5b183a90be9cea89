/*
 * Shared enums and an invitation delegate for the game-services API. Every enum here carries
 * explicit numbers, so reordering members does not change their stored or passed values.
 */
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to fetch data from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork is 0, so a default-initialized DataSource reads from cache or
        /// network.
        /// </summary>
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }

    /// <summary>
    /// Placement of popups on the screen.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Values are fixed numbers, not a sequence. OR-ing two of them, for example TOP |
        /// CENTER_HORIZONTAL, gives 49, which is not itself a named member.
        /// </summary>
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }

    /// <summary>
    /// Delegate called when an invitation is received.
    /// </summary>
    /// <param name="invitation">Information about the invitation.</param>
    /// <param name="shouldAutoAccept">Whether the invitation should be accepted automatically.</param>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// The leaderboard collection, start and time-span enums all begin at 1, so a default value of
    /// 0 is not a named member of any of them.
    /// </summary>
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }

    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }
}
