// Stand-in for GooglePlayGames.PlayGamesPlatform: Google Play Games, which is not available here (no signed-in user).
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		/// <summary>Empty: nobody is signed in.</summary>
		public string GetUserId()
		{
			return string.Empty;
		}
	}
}
