// Stand-in for UnityEngine.SocialPlatforms.Impl.LocalUser: the signed-in platform user; no platform service is available, so sign-in fails.
using System;

namespace UnityEngine.SocialPlatforms.Impl
{
	public class LocalUser
	{
		public bool authenticated
		{
			get { return false; }
		}

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Social.localUser.Authenticate: no platform service");
			callback(false);
		}
	}
}
