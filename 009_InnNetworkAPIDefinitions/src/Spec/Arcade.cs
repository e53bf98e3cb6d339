/*
 * Declares the arcade enumerations: shop gacha kinds numbered 0 to 3, reward kinds, condition
 * kinds, and bonus kinds that include Jackpot and FreeSpin.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	namespace Arcade
	{
		public enum ArcadeShopGachaType
		{
			RewardGacha,//0
			MaterialGacha,//1
			HeroGacha,//2
			EquipGacha,//3
		}
		public enum RewardType
		{
			Medal,
			Gold,
			Stamina,
		}
		public enum ConditionType
		{
			Personality,
			Grade,
			Class,
			Gender,
		}
		public enum BonusType
		{
			Jackpot,
			Medal,
			Gold,
			Stamina,
			FreeSpin,
		}
	}
}
