/*
 * Holds inn building and reinforcement requests. A build request takes a level type and a
 * development flag. A start request adds a target level and heroes. Boost and complete requests
 * take the level instance ID, and completion carries gems.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
	public class InnCustomizeBuildRequestInfo
	{
		public LevelType LevelType;
		public bool IsDevelopment;
	}

	public class InnCustomizeReinforceStartRequestInfo
	{
		public LevelType LevelType;
		public int TargetLevel;
		public List<long> Heroes;

	}

	public class InnCustomizeReinforceBoostRequestInfo
	{
		public long LevelInstanceID;
	}

	public class InnCustomizeReinforceCompleteRequestInfo
	{
		public long LevelInstanceID;
		public int UseGem;
	}

}
