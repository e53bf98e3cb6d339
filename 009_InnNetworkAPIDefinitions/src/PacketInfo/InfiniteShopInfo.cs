/*
 * An infinite shop draw: the request names only the gacha type, and the reply lists drawn items
 * and the resulting infinite point balance.
 */
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 무한 상점
    public class InfiniteShopRequestInfo
    {
        // 뽑기 정보
        public InfiniteGachaType GachaType;
    }

    public class InfiniteShopResponseInfo
    {
        // 뽑은 아이템들.
        public List<ItemInfo> ResultItems;

        public int ResultInfinitePoint;
    }
}
