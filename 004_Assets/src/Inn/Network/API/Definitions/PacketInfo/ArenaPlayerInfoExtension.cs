/*
 * Builds a client Party from an arena player's data: each slot-to-instance-ID pair in the hero
 * list is matched to the player's hero record, converted to HeroData by the local HeroManager, and
 * stored by slot.
 */
using LinqTools;

namespace Inn.Network.API.Definitions.PacketInfo {
    public static class ArenaPlayerInfoExtension {
        public static global::Party GetFormation(this ArenaPlayerInfo playerInfo) {
            System.Collections.Generic.Dictionary<int, global::HeroData> heroDatas = new System.Collections.Generic.Dictionary<int, global::HeroData>();

            var heroList = playerInfo.PartyInfo.HeroList.ToArray();
            for (var i = 0; i < heroList.Length; i++) {
                var instanceID = heroList[i].Value;
                var heroInfo = playerInfo.Party.First(r => r.InstanceID == instanceID);
                // The hero counts as the local user's own only when the player's ID matches the
                // logged-in account.
                var isSelf = playerInfo.UserID == global::GameInstance.Instance.PlayerData.AccountData.UserID;
                global::HeroData heroData = global::GameInstance.Instance.PlayerData.HeroManager
                    .CreateHeroDataFromHeroInfo(heroInfo, isSelf);
                // Dictionary.Add throws if two hero-list entries share the same slot key.
                heroDatas.Add(heroList[i].Key, heroData);
            }

            return new global::Party(playerInfo.PartyInfo.InstanceID, heroDatas, playerInfo.PartyInfo.FormationSpecIndex);
        }
    }
}
