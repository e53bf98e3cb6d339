// Stand-in for a window choosing how many of an item to use (not in the first commit): a value selector from one to the number the player has, and the count it shows.
using UnityEngine;

namespace Player.Screens
{
	static class ItemCountStandIn
	{
		/// <summary>call ItemCountStandIn.ShowSelector INDEX: the count starts at one; its label is the selector's child CountLabel.</summary>
		static void ShowSelector(int baseItemIndex)
		{
			ValueSelector selector = CommonProcedure.CreateInstance<ValueSelector>("UI2/Common/ValueSelector");
			UILabel countLabel = new GameObject("CountLabel").AddComponent<UILabel>();
			countLabel.transform.parent = selector.transform;
			int owned = GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(baseItemIndex);
			selector.Init(1, owned, 1, count => countLabel.text = count.ToString());
			countLabel.text = selector.CurrentCount.ToString();
		}
	}
}
