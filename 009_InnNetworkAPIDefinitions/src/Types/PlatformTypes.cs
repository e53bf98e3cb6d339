namespace Inn.Network.API.Definitions.Types
{
	/// <summary>
	/// Sign-in platforms. The first three values match MarketTypes, so a market cast to a platform
	/// keeps its meaning.
	/// </summary>
	public enum PlatformTypes
	{
		DEV,
		GOOGLE,
		APPLE,
		/// <summary>
		/// FACEBOOK is 3 and TWITTER 4, with no market counterpart.
		/// </summary>
		FACEBOOK,
		TWITTER,
		/// <summary>
		/// None: no platform (no prefix on a lookup id); Local: an account kept on the device.
		/// </summary>
		None,
		Local,
		FaceBook = FACEBOOK,
		GPGS = GOOGLE,
		GameCenter = APPLE,
		Facebook = FACEBOOK
	}
}
