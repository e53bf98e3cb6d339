// Stand-in for Facebook.Unity's login answer: cancelled, since the SDK is not available here.
namespace Facebook.Unity
{
	internal class LoginResult : ILoginResult
	{
		public bool Cancelled
		{
			get { return true; }
		}

		public AccessToken AccessToken
		{
			get { return null; }
		}
	}
}
