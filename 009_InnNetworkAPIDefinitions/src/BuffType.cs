/*
 * Classifies a buff as None, Buff or Debuff; Null is an alias with None's value, 0.
 */
namespace Inn.Network.API.Definitions
{
	namespace Buff
	{
		public enum BuffType
		{
			None,
			Buff,
			Debuff,
			Null = None,
		}
	};
};
