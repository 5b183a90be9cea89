namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The state of the capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// There was an error determining the overlay state.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The overlay is shown, but capture has not started.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Capture has started, overlay will still show.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Capture has paused.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// Overlay has been dismissed, and capture operations are not
        /// possible.
        /// </summary>
        Dismissed = 4
    }
}
