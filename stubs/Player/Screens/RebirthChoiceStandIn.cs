// Stand-in for the revive choice window (not in the first commit): select box rows for the rebirth items of two rarities, a gem cost and the ad.
using Inn.Network.API.Definitions.Types;

namespace Player.Screens
{
	static class RebirthChoiceStandIn
	{
		/// <summary>call RebirthChoiceStandIn.ShowChoices GEMS</summary>
		static void ShowChoices(int gemCost)
		{
			CreateRow().Init(new ItemInstance { BaseItemIndex = 300001 });
			CreateRow().Init(new ItemInstance { BaseItemIndex = 300002 });
			CreateRow().Init(CostType.Gem, gemCost);
			CreateRow().Init((ItemInstance)null);
		}

		static UISelectBoxListItem CreateRow()
		{
			return CommonProcedure.CreateInstance<UISelectBoxListItem>("UI2/Common/SelectBoxListItem");
		}
	}
}
