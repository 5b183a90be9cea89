namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The capture modes available for video.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// There was an error determining the capture mode.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Video is captured and then saved to a file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Video is broadcast and not saved.
        /// </summary>
        Stream = 1
    }
}
