// MultiPlayerGameScene: built in its own issue.
namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildMultiPlayerGameScene() { }
	}
}
