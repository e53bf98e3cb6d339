// Stand-in for Facebook.Unity.FB: the Facebook SDK, which is not available here (never initialised, never logged in).
using System.Collections.Generic;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized
		{
			get { return false; }
		}

		public static bool IsLoggedIn
		{
			get { return false; }
		}

		/// <summary>Answers at once that the login was cancelled, with an error and no token.</summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			callback(new LoginResult());
		}
	}
}
