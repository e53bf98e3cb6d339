// Stand-in for the hero inventory window (not in the first commit): shows one of the account's heroes in an inventory hero icon.
using UnityEngine;

namespace Player.Screens
{
	static class HeroInventoryStandIn
	{
		/// <summary>call HeroInventoryStandIn.ShowHeroIcon N: the account's Nth hero, with its spec, unchecked and with no tap handler.</summary>
		static void ShowHeroIcon(int heroIndex)
		{
			HeroData hero = GameInstance.Instance.PlayerData.HeroManager.Heroes[heroIndex];
			InventoryHeroIconHandler icon = CommonProcedure.CreateInstance<InventoryHeroIconHandler>("UI2/Window/Inventory/InventoryHeroIcon");
			icon.UpdateFrom(null, hero, GameInstance.Instance.HeroSpec.FindByName(hero.UniqueName), false);
		}
	}
}
