/*
 * Price levels numbered 0 to 2, with Normal as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum PeddlerSellingPriceType
	{
		Normal,
		Expensive,
		Overcharging
	}
}
