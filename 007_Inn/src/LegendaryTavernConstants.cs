/// <summary>
/// Holds game-wide tuning values as static fields: gem costs, ticket and stamina refill intervals,
/// starting currencies, level bounds, and factors for labor time, trading and enchanting. No field
/// is readonly or has an initializer, so each one reads as 0 or 0f until code assigns it. Any
/// assignment is then seen by every reader in the process. Nothing here controls when that
/// assignment happens.
/// </summary>
public static class LegendaryTavernConstants
{
  public static int StaminaSupplyIntervalMinutes;

  public static int InventoryExtendedSize;

  public static int SenderFriendShipPointCount;

  public static int ReceiverFriendShipPointCount;

  public static int MaxFriendShipPoint;

  public static int MaxDailyDungeonClearCount;

  public static float HeroStatGrowthFactor;

  /// <summary>
  /// HeroMinLevel and HeroMaxLevel are independent fields, so nothing here keeps the minimum at or
  /// below the maximum.
  /// </summary>
  public static int HeroMinLevel;

  public static int HeroMaxLevel;

  public static int DefFactor;

  public static int AllRebirthGemCost;

  public static int InventoryExtendGemCost;

  public static int ChangeNameGemCost;

  public static int DailyDungeonResetGemCost;

  public static int PubRequestRefreshGemCost;

  public static int HeroFirstMaxLevelGemRewardCount;

  public static int HeroRepeatedMaxLevelGemRewardCount;

  public static int ArenaBattleTimeMinutes;

  public static int ArenaTicketSupplyIntervalMinutes;

  public static int MaxArenaTicket;

  public static int ArenaTicketGemCost;

  public static int HonorArenaBattleTimeMinutes;

  public static int HonorArenaTicketSupplyIntervalMinutes;

  public static int MaxHonorArenaTicket;

  public static int HonorArenaTicketGemCost;

  public static int InfiniteResetRoundGemCost;

  public static int StaminaRefillGemCost;

  public static int StaminaRefillFriendshipCost;

  public static int StaminaHalfRefillGemCost;

  public static int InitialGoldAmount;

  public static int InitialGemAmount;

  public static int InitialHonorPoint;

  public static int InitialMedalAmount;

  /// <summary>
  /// The ImmediateGemCost_ fields form one group with one cost per activity, named by the suffix;
  /// ImmediateGemCost_TimeFactor closes the group and is an int like the rest.
  /// </summary>
  public static int ImmediateGemCost_Build;

  public static int ImmediateGemCost_Alchemy;

  public static int ImmediateGemCost_Cook;

  public static int ImmediateGemCost_Bed;

  public static int ImmediateGemCost_GameMachine;

  public static int ImmediateGemCost_Training;

  public static int ImmediateGemCost_Modify;

  public static int ImmediateGemCost_Exploration;

  public static int ImmediateGemCost_TimeFactor;

  public static int ExplorationDropsetTotalCount;

  public static float EnchantBonus;

  public static float EnchantFactor;

  /// <summary>
  /// The six labor-time floats come in C and T pairs split by whether mastery is enough. The
  /// not-enough T value is further split into bands for 10 percent, 20 percent and over 20 percent.
  /// </summary>
  public static float LaborTimeConstantCOfEnoughMastery;

  public static float LaborTimeConstantTOfEnoughMastery;

  public static float LaborTimeConstantCOfNotEnoughMastery;

  public static float LaborTimeConstantTOfNotEnoughMastery10Percent;

  public static float LaborTimeConstantTOfNotEnoughMastery20Percent;

  public static float LaborTimeConstantTOfNotEnoughMasteryOver20Percent;

  /// <summary>
  /// This cap is in seconds, while the supply and battle intervals above are in minutes, as their
  /// names state.
  /// </summary>
  public static int MaxLaborTimeInSeconds;

  public static float TradeGradeBonus;

  public static float TradeLevelBonus;

  public static float TradeGradeFactor;

  public static float TradeLevelFactor;

  public static int HonorArenaMatchingListRefreshCostGem;

  public static int GuildCreateGemCost;

  public static int GuildNameChangeGemCost;

  /// <summary>
  /// Unlike most factors here, this one is an int, so any fractional per-second rate cannot be
  /// stored in it.
  /// </summary>
  public static int GuildReinforcePointFactorPerSeconds;

  public static int MaxGuerrillaDungeonClearCount;

  public static int FloorMaxLevel;

  public static int EquipmentReleaseGemCost;

  public static int RuneReleaseGemCost;

  public static int RelicReleaseGemCost;
}
