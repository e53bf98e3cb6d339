/*
 * Static checks that announce a purchased hero or item in the general chat channel only when its
 * grade or rarity value is 4 or more. Each announcement is tagged as coming from the honor shop or
 * the cash shop. The sender is reached through GameInstance rather than held here.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System;

public class SendChatMessageOverGrade5 {

    public SendChatMessageOverGrade5()
    {

    }

    public static void TrySendChatMessageOver5GradeHero(HeroInfo heroInfo, bool isHonorShop)
    {
        HeroSpec heroSpec = GameInstance.Instance.HeroSpec.FindByName(heroInfo.UniqueName);

        // 5성 이상 시 노티한다.
        if (Convert.ToInt32(heroSpec.Grade) >= 4)
        {
            string script = isHonorShop ? "honor_shop" : "cash_shop";
            GameInstance.Instance.Chat.GeneralChannel.NoticeTakedHero(heroSpec, script);
        }
    }

    public static void TrySendChatMessageOver5GradeEquip(ItemInstance item, bool isHonorShop)
    {
        // 5성 이퀴 이상 시 노티한다.
        if (Convert.ToInt32(item.ItemRarity) >= 4)
        {
            string script = isHonorShop ? "honor_shop" : "cash_shop";
            GameInstance.Instance.Chat.GeneralChannel.NoticeTakedItem(item.BaseItemIndex, item.Options, item.OptionValues, item.ItemRarity, item.InnerGrade, script, item.SuperGrandSlammerName);
        }
    }
}
