/*
 * COUNT is 1, the number of sound entries listed before it.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum PropEffectSoundType
	{
		FIRST_APPEAR_01,
		COUNT
	}
}
