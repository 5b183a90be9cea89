namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The possible video quality levels that capture video can be recorded
    /// at.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Levels could not be determined.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard definition.
        /// </summary>
        SD = 0,

        /// <summary>
        /// High definition.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Extra high definition.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// 1080p.
        /// </summary>
        FullHD = 3,
    }
}
