// Stand-in for the alchemy window (not in the first commit): shows one recipe of the alchemy table as an available item.
using System.Collections.Generic;
using Assets._02.Scripts.UI2.Win.WinIventory;
using Assets._10.Shared.Scripts.Spec.JsonSpecLoader;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.Spec;

namespace Player.Screens
{
	static class AlchemyStandIn
	{
		/// <summary>call AlchemyStandIn.ShowAvailableItem ID: the recipe of that UniqueID, not in production.</summary>
		static void ShowAvailableItem(int uniqueId)
		{
			AlchemySpec spec = JsonSpecLoader.Load<List<AlchemySpec>>(SharedConstants.SpecName_AlchemySpec).Find(s => s.UniqueID == uniqueId);
			UiAlchemyAvailableItem item = CommonProcedure.CreateInstance<UiAlchemyAvailableItem>("UI2/Window/Alchemy/AlchemyAvailableItem");
			item.UpdateFrom(new InventoryIconContext<UiAlchemyAvailableData> { TargetData = new UiAlchemyAvailableData { Spec = spec } });
		}
	}
}
