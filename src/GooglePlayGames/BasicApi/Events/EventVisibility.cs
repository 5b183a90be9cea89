/*
 * Visibility values start at 1, so a default of 0 names neither state.
 */
namespace GooglePlayGames.BasicApi.Events {
    /// <summary>
    /// The visibility of an event.
    /// </summary>
    public enum EventVisibility {
        Hidden = 1,
        Revealed = 2
    }
}
