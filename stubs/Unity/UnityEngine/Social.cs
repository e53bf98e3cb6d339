// Stand-in for UnityEngine.Social: the platform's social user, who is never signed in here.
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
	}
}
