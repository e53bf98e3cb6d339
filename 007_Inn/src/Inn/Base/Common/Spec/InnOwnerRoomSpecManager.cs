/*
 * Maps each inn owner room level to its spec. The table is filled once from the loader during
 * construction.
 */
using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	public class InnOwnerRoomSpecManager
	{
		private Dictionary<int, InnOwnerRoomSpec> levelToSpec = new Dictionary<int, InnOwnerRoomSpec>();

		public InnOwnerRoomSpecManager(ISpecLoader<InnOwnerRoomSpec> specLoader)
		{
			List<InnOwnerRoomSpec> innerSpecList = specLoader.GetAllSpecList();

			foreach(InnOwnerRoomSpec innerSpec in innerSpecList)
			{
				// Add throws if a level repeats. GetSpec throws KeyNotFoundException for a level
				// that is not in the table.
				levelToSpec.Add(innerSpec.InnOwnerRoomLevel, innerSpec);
			}
		}

		public InnOwnerRoomSpec GetSpec(int level)
		{
			return levelToSpec[level];
		}
	}
}
