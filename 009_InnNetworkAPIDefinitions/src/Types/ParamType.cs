/*
 * Stat parameters numbered in order from 0, grouped as combat stats, work points and caps, enemy
 * reductions, resistances and multipliers.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum ParamType
	{
		PhysicalAtk,
		MagicalAtk,
		HP,
		Hit,
		Dodge,
		PhysicalAC,
		MagicalAC,
		Critical,
		CriticalDmg,
		Block,
		BlockDmg,
		ManaMax,
		ManaGain,
		ExplorationPoint,
		ExplorationMax,
		BlacksmithPoint,
		BlacksmithMax,
		CookPoint,
		CookMax,
		AlchemyPoint,
		AlchemyMax,
		BuildPoint,
		BuildMax,
		CurHP,
		KnockBack,
		SumAtk,
		SumAC,
		Regeneration,
		ReflectDamage,
		DrainLife,
		Exploration_HeroExp,
		Exploration_AddItem,
		EnemyPDefDown,
		EnemyMDefDown,
		EnemyDodgeDown,
		EnemyBlockDown,
		EnemyBlockShieldReduction,
		AggroReduction,
		EnemyPAtkReduction,
		EnemyMAtkReduction,
		EnemyCriticalReduction,
		EnemyCriticalDmgReduction,
		EnemyHitChanceReduction,
		AggroBonus,
		RegenerationBonus,
		ResistBurn,
		ResistPoison,
		ResistBleed,
		ResistPetrify,
		ResistStun,
		ResistKnockback,
		ResistFreeze,
		ResistConfusion,
		ResistSilence,
		Atk_Multiply,
		HP_Multiply,
		AC_Multiply,
		CriticalDmg_Addition,
		/// <summary>
		/// MAX is 58, one past CriticalDmg_Addition at 57, so it equals the count of listed
		/// parameters; inserting any member before it shifts MAX, and Invalid follows at 59.
		/// </summary>
		MAX,
		Invalid
	}
}
