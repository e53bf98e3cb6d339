/*
 * Networks numbered 0 to 4, with NONE as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum SNSTypes
	{
		NONE,
		GOOGLE,
		APPLE,
		FACEBOOK,
		NAVER
	}
}
