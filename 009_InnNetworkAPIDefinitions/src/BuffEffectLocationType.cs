/*
 * Says where a buff effect shows: Body, which is zero and the default, or Head.
 */
namespace Inn.Network.API.Definitions
{
	namespace Types
	{
		public enum BuffEffectLocationType
		{
			Body,
			Head,
		}
	}
}
