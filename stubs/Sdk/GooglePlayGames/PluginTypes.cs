/*
 * Stand-in for the game-services plugin types that only the plugin interfaces in src/GooglePlayGames
 * and src/Com/Google/Android/Gms name in their signatures: bare declarations, with no members.
 */
namespace GooglePlayGames
{
	public interface TokenClient
	{
	}

	public class PlayerStats
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
	}

	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats
	{
	}

	public class Stats_LoadPlayerStatsResultObject
	{
	}
}
