/*
 * Rebuilds the hero list from the account's hero inventory and finds heroes in it by instance id.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The player's heroes by instance id.
/// </summary>
public class HeroDataManager
{
    public List<HeroData> Heroes = new List<HeroData>();

    public void Set(Dictionary<string, HeroInfo> heroInventory)
    {
        // The list is cleared first, so a null inventory leaves it empty rather than stale.
        this.Heroes.Clear();
        if (heroInventory == null)
        {
            return;
        }
        foreach (HeroInfo heroInfo in heroInventory.Values)
        {
            this.Heroes.Add(new HeroData(heroInfo));
        }
    }

    public HeroData FindById(long instanceId)
    {
        // Returns the first hero with that id, or null when none matches.
        return this.Heroes.Find(hero => hero.InstanceID == instanceId);
    }
}
