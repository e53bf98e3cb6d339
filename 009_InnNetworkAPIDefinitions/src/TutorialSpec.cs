/*
 * Defines tutorial identifiers and the request and result shapes used when a tutorial finishes.
 * TutorialNames holds fixed tutorial name strings plus a map from a floor's LevelType to its
 * tutorial name. Request types send a TutorialName, most result types carry a NewTutorialName, and
 * the pub result returns reward items as ItemInfo.
 */
using System.Collections.Generic;

using Inn.Network.API.Definitions.Buff;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions
{
	namespace PacketInfo
	{
		public static class TutorialNames
		{
			public const string IntroTutorial = "Tutorial1";
			public const string PortalTutorial = "Tutorial2";
			public const string ScenarioDungeonTutorial = "Tutorial3";
			public const string PubTutorial = "Tutorial4";
			public const string ExplorationTutorial = "Exploration";
			public const string HeroReturnTutorial = "HeroReturn";
			public const string HonorShopTutorial = "HonorShop";
			public const string ShopTutorial = "Shop";
			public const string Kaiji_EmperorsLove_Tutorial_Inn = "Kaiji_1_01";
			public const string Kaiji_EmperorsLove_Tutorial_Dungeon = "Kaiji_1_02";
			public const string Tsugumomo_Tutorial_Inn = "Tsugumomo_2_01";
			public const string Tsugumomo_Tutorial_Dungeon = "Tsugumomo_2_02";

			/// <summary>
			/// Only five LevelType keys are present. Indexing with any other key, such as Pub,
			/// throws KeyNotFoundException, while TryGetValue returns false.
			/// </summary>
			public static Dictionary<LevelType, string> NewFloorTutorialNames = new Dictionary<LevelType, string>()
			{
				{ LevelType.Restaurant, "Tutorial_RestaurantRoom" },
				{ LevelType.Shop, "Tutorial_Shop" },
				{ LevelType.TrainingRoom, "Tutorial_TrainingRoom" },
				{ LevelType.Blacksmith, "Tutorial_Blacksmith" },
				{ LevelType.Bedroom, "Tutorial_Bedroom" },
			};
		}

		public class NewTutorialInfo
		{
			public string TutorialName;
		}

		public class FinishTutorialRequestInfo
		{
			public string TutorialName;
		}

		public class IntroTutorialResultInfo
		{
			public string NewTutorialName;
		}

		public class FinishPortalTutorialRequestInfo
		{
			public string TutorialName;
		}

		public class PortalTutorialResultInfo
		{
			public string NewTutorialName;
		}

		public class FinishScenarioDungeonTutorialRequestInfo
		{
			public string TutorialName;

			public List<long> PartyMemberIdList;
			public List<bool> IsDeadList;
		}

		public class ScenarioDungeonTutorialResultInfo
		{
			public string NewTutorialName;
		}

		public class FinishPubTutorialRequestInfo
		{
			public string TutorialName;
		}

		public class PubTutorialResultInfo
		{
			public List<ItemInfo> RewardItemList;
		}
		
		
		
		/// <summary>
		/// Declared in PacketInfo, this is the ItemInfo that the pub tutorial result lists.
		/// </summary>
		public class ItemInfo
		{
			public long Id;
			public int BaseItemIndex;
			public int[] Options;
			public float[] OptionValues;
			public bool[] OptionFixed;
			public int ReinforceLevel;
			public int StackCount;
			public bool IsModifying;
			public int ReinforcePoint;
			/// <summary>
			/// An unset InnerGrade is Invalid, the enum's zero member; real grades start at Grade1
			/// = 1.
			/// </summary>
			public ItemInnerGrade InnerGrade;
			public float MainValueFactor;
			public string SuperGrandSlammerName;
			public gartaVel.Engine.Time.UTCDateTime AcquiredTime;
		}
	}
}
