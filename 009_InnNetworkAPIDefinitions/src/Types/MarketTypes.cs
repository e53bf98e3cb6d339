/*
 * Three markets numbered 0 to 2, so DEV is the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum MarketTypes
	{
		DEV,
		GOOGLE,
		APPLE
	}
}
