// Stand-in for the exploration map's filling (not in the first commit): the main view's map gets a region with a spot for each area.
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

namespace Player.Screens
{
	static class ExplorationMapStandIn
	{
		/// <summary>call ExplorationMapStandIn.ShowMap (after open UI2/MainView): spots "Spot1", "Spot2", ... of the areas' easy specs, open where the account unlocked the area.</summary>
		static void ShowMap()
		{
			UiExplorationRegionItem region = new GameObject("Region").AddComponent<UiExplorationRegionItem>();
			region.SpotList = new List<UiExplorationRegionSpot>();
			foreach (ExplorationSpec spec in GameInstance.Instance.ExplorationSpec.GetAllSpecs().FindAll(spec => spec.UniqueIndex < 100))
			{
				UiExplorationRegionSpot spot = new GameObject("Spot" + spec.UniqueIndex).AddComponent<UiExplorationRegionSpot>();
				spot.targetSpec = spec;
				spot.currentState = GameInstance.Instance.PlayerData.ExplorationRegionDataManager.IsUnlocked(spec.UniqueIndex) ? UiExplorationRegionSpot.State.Open : UiExplorationRegionSpot.State.Locked;
				region.SpotList.Add(spot);
			}
			MainViewTargetGroupController.Instance.ExplorationView.Map.RegionItems.Add(region);
		}
	}
}
