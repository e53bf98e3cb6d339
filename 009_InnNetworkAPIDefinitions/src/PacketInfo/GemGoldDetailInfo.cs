namespace Inn.Network.API.Definitions.PacketInfo
{
    // 땀땀이 + 골드 상세정보.
    public class GemGoldDetailInfo
    {
        // 과금 잼.
        public long ChargedGem;

        // 무임 잼.
        public long FreeGem;

        // 과금 골드.
        public long ChargedGold;

        // 무임 골드.
        public long FreeGold;
    }
}
