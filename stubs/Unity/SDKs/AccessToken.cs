// Stand-in for Facebook.Unity.AccessToken: the Facebook login token; there is none here.
namespace Facebook.Unity
{
	public class AccessToken
	{
		public static AccessToken CurrentAccessToken
		{
			get { return null; }
		}

		public string UserId { get; private set; }
	}
}
