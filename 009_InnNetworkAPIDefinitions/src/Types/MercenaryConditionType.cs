/*
 * Condition kinds in mastery, class, sex, stat and honor or level groups, numbered in order from
 * 0.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum MercenaryConditionType
	{
		MasteryBuild,
		MasteryBlacksmith,
		MasteryExploration,
		MasteryCook,
		MasteryAlchemy,
		ClassArcher,
		ClassTanker,
		ClassMagician,
		ClassSupporter,
		ClassDealer,
		SexMale,
		SexFemale,
		StatSumAtk,
		StatPhysicalAC,
		StatMagicalAC,
		StatHit,
		StatHP,
		StatDodge,
		HonorHero,
		HonorMaxLevel,
		HeroMinLevel,
		/// <summary>
		/// All and None come last, at 21 and 22, so inserting earlier members shifts them.
		/// </summary>
		All,
		None
	}
}
