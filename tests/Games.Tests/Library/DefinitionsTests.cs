/*
 * Checks the parsing and lookup rules of the shared definition types. These cover the patch list
 * text format and its round trip, recipe materials, the item sub-category list, build-dependent
 * quest rewards, event lookup by type, and the version string. Each test builds its values inline
 * and compares them with exact expected results.
 */
using System;
using System.Linq;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.PatchInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using Xunit;

namespace Games.Tests.Library
{
	public class DefinitionsTests
	{
		/// <summary>
		/// A single patch entry whose fields between the "||" marks are path, extension, CRC, file
		/// name on the server, file size and build target, as the first test reads them back.
		/// </summary>
		const string Entry = "||a/b||.png||12345||b_1.png||2048||Android||";

		[Fact]
		public void PatchListParsesRevisionRootAndEntries()
		{
			// Line one is the revision, line two the root path, and the remaining lines are
			// entries. CRLF endings and trailing blank lines are accepted.
			PatchListInfo list = PatchListInfo.Parse("7\r\nroot/\r\n" + Entry + "\r\n\r\n");
			Assert.Equal((7, "root/"), (list.Revision, list.PatchRootPath));
			PatchInfo entry = Assert.Single(list.PatchInfoList);
			Assert.Equal(("a/b", ".png", 12345u, "b_1.png", 2048L, "Android"), (entry.Path, entry.Extension, entry.Crc, entry.FileNameInServer, entry.FileSize, entry.BuildTarget));
		}

		[Fact]
		public void PatchListWithoutRootTakesLineOneAsEntry()
		{
			// When line two is already an entry, the root defaults to a backslash and that line is
			// read as the entry.
			PatchListInfo list = PatchListInfo.Parse("3\n" + Entry);
			Assert.Equal("\\", list.PatchRootPath);
			Assert.Equal("b_1.png", Assert.Single(list.PatchInfoList).FileNameInServer);
		}

		[Fact]
		public void PatchListWritesWhatItParses()
		{
			PatchListInfo list = PatchListInfo.Parse("7\nroot/\n" + Entry + "\n" + Entry.Replace("a/b", "c"));
			// Writing an entry gives back its text plus a newline. Serialize output parses back to
			// the same revision, root and entries in order.
			Assert.Equal(Entry + "\n", PatchInfo.CreatePatchInfoString(list.PatchInfoList[0]));
			PatchListInfo back = PatchListInfo.Parse(list.Serialize());
			Assert.Equal((7, "root/"), (back.Revision, back.PatchRootPath));
			Assert.Equal(new[] { "a/b", "c" }, back.PatchInfoList.Select(p => p.Path));
		}

		[Fact]
		public void ShortPatchLineIsNoEntry()
		{
			// Five fields, without size and build target, give no entry.
			Assert.Null(PatchInfo.CreatePatchInfoFromString("||a/b||.png||12345||b_1.png||"));
		}

		[Fact]
		public void MalformedPatchListGivesNull()
		{
			// A CRC that is not a number makes the whole list parse to null, rather than dropping
			// only that entry.
			Assert.Null(PatchListInfo.Parse("7\nroot/\n||a/b||.png||crc||b_1.png||2048||Android||"));
		}

		[Fact]
		public void MaterialsComeFromTheRecipe()
		{
			// Unset material slots come back as zero pairs, so all four positions are kept.
			var recipe = new ItemGenRecipe { Material1 = 11, Quantity1 = 1, Material4 = 44, Quantity4 = 4 };
			ItemGenMaterial[] list = ItemGenMaterials.ParseFrom(recipe).List;
			Assert.Equal(new[] { (11, 1), (0, 0), (0, 0), (44, 4) }, list.Select(m => (m.ItemUniqueIndex, m.Count)));
		}

		[Fact]
		public void SubCategoryListDropsOnlyAny()
		{
			// Every enum value except Any, including Invalid, is in the list, and Any maps to
			// NoEquip.
			var all = Enum.GetValues(typeof(ItemSubCategory)).Cast<ItemSubCategory>().ToList();
			all.Remove(ItemSubCategory.Any);
			Assert.Equal(all, ItemGenEnumExtentions.SubCategoryList);
			Assert.Contains(ItemSubCategory.Invalid, ItemGenEnumExtentions.SubCategoryList);
			Assert.Equal((ItemSlotType.Weapon, ItemSlotType.HpRelic, ItemSlotType.NoEquip), (ItemSubCategory.Weapon.ToSlotType(), ItemSubCategory.HPRelic.ToSlotType(), ItemSubCategory.Any.ToSlotType()));
		}

		[Theory]
		[InlineData(BuildType.Global, 20, 30, 10)]
		[InlineData(BuildType.Japan, 20, 30, 20)]
		[InlineData(BuildType.America, 20, 30, 30)]
		[InlineData(BuildType.Japan, -1, 30, 10)]
		[InlineData(BuildType.America, 20, 0, 0)]
		public void RewardAmountFollowsTheBuild(BuildType build, int japan, int america, int expected)
		{
			// GLB is the default amount. Japan uses its own amount unless it is negative, so -1
			// falls back to 10, while America's 0 is taken as it is.
			var quest = new QuestSpec { RewardAmountGLB = 10, RewardAmountJPN = japan, RewardAmountNA = america };
			Assert.Equal(expected, quest.RewardAmount(build));
		}

		[Fact]
		public void TargetEventInfoPicksThePropertyOfTheType()
		{
			var info = new EventInfo { AttendCheckEventInfo = new EventTimeInfo(), CollaborationDungeonEventInfo = new EventTimeInfo(), GoldBoostEventInfo = new EventTimeInfo() };
			Assert.Same(info.AttendCheckEventInfo, info.TargetEventInfo(LimitedEventType.AttendCheck));
			Assert.Same(info.CollaborationDungeonEventInfo, info.TargetEventInfo(LimitedEventType.CollaborationDungeon));
			Assert.Same(info.GoldBoostEventInfo, info.TargetEventInfo(LimitedEventType.GoldBoost));
			// Event types with no matching property here give null.
			Assert.Null(info.TargetEventInfo(LimitedEventType.ExpBoost));
			Assert.Null(info.TargetEventInfo(LimitedEventType.Halloween));
			Assert.Null(info.TargetEventInfo(LimitedEventType.Invalid));
		}

		[Fact]
		public void VersionReadsMajorMinorBinaryAssetCrc()
		{
			var version = new VersionInfo { MajorVersion = 1, MinorVersion = 2, BinaryRevision = 30, AssetRevision = 45, ProtocolCRC = 987 };
			Assert.Equal("v1.2.30.45.987", version.ToString());
		}
	}
}
