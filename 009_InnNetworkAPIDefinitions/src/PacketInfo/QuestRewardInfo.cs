using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// Reports a quest reward: a cost type with an amount, plus an item and a hero.
    /// </summary>
    public class QuestRewardInfo
    {
        public CostType RewardType;
        public int      RewardAmount;
        public ItemInfo RewardItem;
        public HeroInfo RewardHero;
    }
}
