namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

	internal interface IClientImpl
	{
		// Client creation methods:
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

		/// <summary>
		/// Gets information about the local player's play statistics.
		/// </summary>
		/// <param name="apiClientPtr">The Google API client pointer.</param>
		/// <param name="callback">The callback invoked when player stats are fetched.</param>
		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
#if UNITY_ANDROID
        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
#endif
    }
}
