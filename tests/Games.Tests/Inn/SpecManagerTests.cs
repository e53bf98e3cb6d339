/*
 * Tests spec managers built from ListSpecLoader tables of a few rows each, reading rows back by
 * rank, score, wave, day, level or key. Each manager takes its loaders in its constructor, and the
 * tests also fix what a miss gives: null, -1 or an exception, depending on the method. The arena
 * cases show how rank rows and percentage rows are chosen and how the next and previous walks step
 * through the ranking and point tables.
 */
using System;
using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using Xunit;

namespace Games.Tests.Inn
{
	/// <summary>007's reward and room spec managers over tables of a few rows.</summary>
	public class SpecManagerTests
	{
		/// <summary>
		/// GemReward copies Ranking, so the row picked can be told apart by its gem value.
		/// </summary>
		static RankingRewardData Row(RankingRewardDataRankType type, long ranking) => new RankingRewardData { RankType = type, Ranking = ranking, GemReward = (int)ranking };

		/// <summary>
		/// The point rows are given out of order (10, 30, 20), so lookups cannot depend on load
		/// order.
		/// </summary>
		static ArenaRankRewardSpecManager Arena() => new ArenaRankRewardSpecManager(
			new ListSpecLoader<RankingRewardData>(Row(RankingRewardDataRankType.Rank, 1), Row(RankingRewardDataRankType.Rank, 3),
				Row(RankingRewardDataRankType.Percentage, 500), Row(RankingRewardDataRankType.Percentage, 10000)),
			new ListSpecLoader<PointRewardData>(new PointRewardData { Point = 10 }, new PointRewardData { Point = 30 }, new PointRewardData { Point = 20 }));

		// Rank rows take rank + 1 against Ranking; share rows take rank / total in 1/10000.
		[Theory]
		[InlineData(0, 100, 1)]
		[InlineData(4, 100, 500)]
		[InlineData(5, 0, -1)]
		public void Arena_RewardFromRank(long rank, long total, int gem)
		{
			// A missing row becomes -1 through "?? -1". For rank 0, 0 + 1 = 1 matches the Rank 1
			// row. For rank 4 of 100, 5 is past both rank rows and 4/100 = 400 in 1/10000, which
			// falls under the 500 row. With a total of 0, no row is found.
			Assert.Equal(gem, Arena().TryGetRewardFromRank(rank, total)?.GemReward ?? -1);
		}

		[Fact]
		public void Arena_ScoreAndWalks()
		{
			var arena = Arena();
			// A score of 25 takes the highest row not above it, 20; a score of 5 is below every
			// row, so the result is null.
			Assert.Equal(20, arena.TryGetRewardFromScore(25).Point);
			Assert.Null(arena.TryGetRewardFromScore(5));
			PointRewardData twenty = arena.TryGetRewardFromScore(20);
			// Next after 20 is 30, and next from null starts at the lowest row, 10.
			Assert.Equal(30, arena.TryGetNextScoreData(twenty).Point);
			Assert.Equal(10, arena.TryGetNextScoreData(null).Point);
			Assert.Equal(30, arena.TryGetPrevScoreData(twenty).Point);

			// Rank 2 gives 2 + 1 = 3, which matches the Rank 3 row.
			RankingRewardData third = arena.TryGetRewardFromRank(2, 100);
			// Going back from the Rank 3 row reaches the 500 percentage row; going forward reaches
			// the Rank 1 row; going forward from null starts at the 10000 row.
			Assert.Equal(500, arena.TryGetPrevRankingData(third).Ranking);
			Assert.Equal(1, arena.TryGetNextRankingData(third, 100).Ranking);
			Assert.Equal(10000, arena.TryGetNextRankingData(null, 100).Ranking);
		}

		[Fact]
		public void HonorArena_RankAndScore()
		{
			var honor = new HonorArenaRankRewardSpecManager(
				new ListSpecLoader<HonorArenaRankingRewardSpec>(new HonorArenaRankingRewardSpec { RankType = RankingRewardDataRankType.Rank, Ranking = 1, HonorPointReward = 100 },
					new HonorArenaRankingRewardSpec { RankType = RankingRewardDataRankType.Percentage, Ranking = 5000, HonorPointReward = 10 }),
				new ListSpecLoader<HonorArenaPointRewardSpec>(new HonorArenaPointRewardSpec { Point = 100 }, new HonorArenaPointRewardSpec { Point = 200 }));
			// Rank 0 hits the Rank 1 row. Rank 5 of 10 is 5000/10000, which the 5000 row covers.
			// Rank 6 is 6000/10000 and past every row, so the result is null.
			Assert.Equal(100, honor.TryGetRewardFromRank(0, 10).HonorPointReward);
			Assert.Equal(10, honor.TryGetRewardFromRank(5, 10).HonorPointReward);
			Assert.Null(honor.TryGetRewardFromRank(6, 10));
			// 250 takes the highest point row not above it, 200.
			Assert.Equal(200, honor.TryGetRewardFromScore(250).Point);
		}

		[Fact]
		public void Infinite_RankAndWave()
		{
			var infinite = new InfiniteRankRewardSpecManager(
				new ListSpecLoader<InfiniteRankingRewardSpec>(new InfiniteRankingRewardSpec { RankType = RankingRewardDataRankType.Rank, Ranking = 2, PointReward = 50 },
					new InfiniteRankingRewardSpec { RankType = RankingRewardDataRankType.Percentage, Ranking = 100, PointReward = 5 }),
				new ListSpecLoader<InfinitePointRewardSpec>(new InfinitePointRewardSpec { Point = 5 }, new InfinitePointRewardSpec { Point = 10 }));
			// Rank 1 + 1 = 2 matches the rank-2 row. Rank 3 of 600 is 50/10000, within the 100
			// percentage row.
			Assert.Equal(50, infinite.TryGetRewardFromRank(1, 600).PointReward);
			Assert.Equal(5, infinite.TryGetRewardFromRank(3, 600).PointReward);
			// Wave 9 takes the row at 5, and the row after it is 10.
			Assert.Equal(5, infinite.TryGetRewardFromWave(9).Point);
			Assert.Equal(10, infinite.TryGetNextWaveData(infinite.TryGetRewardFromWave(9)).Point);
		}

		[Fact]
		public void Attend_ByDayPerTable()
		{
			// The three loaders are the regular, event and comeback tables, read by Get, EventGet
			// and ComebackGet.
			var attend = new AttendSpecManager(new ListSpecLoader<AttendSpec>(new AttendSpec { Day = 1, RewardCount = 10 }, new AttendSpec { Day = 2, RewardCount = 20 }),
				new ListSpecLoader<AttendSpec>(new AttendSpec { Day = 1, RewardCount = 30 }), new ListSpecLoader<AttendSpec>(new AttendSpec { Day = 1, RewardCount = 40 }));
			Assert.Equal((20, 30, 40), (attend.Get(2).RewardCount, attend.EventGet(1).RewardCount, attend.ComebackGet(1).RewardCount));
			// A day missing from the regular table throws KeyNotFoundException.
			Assert.Throws<KeyNotFoundException>(() => attend.Get(3));
		}

		[Fact]
		public void InnManagement_ByClassAndFloorType()
		{
			// TryGet looks rows up by Class and FloorLevelType, and GetSortedAll orders them by
			// SortIndex, so UniqueID 8 with SortIndex 1 comes first.
			var inn = new InnManagementSpecManager(new ListSpecLoader<InnManagementSpec>(
				new InnManagementSpec { UniqueID = 7, SortIndex = 2, Class = 1, FloorLevelType = LevelType.Pub },
				new InnManagementSpec { UniqueID = 8, SortIndex = 1, Class = 2, FloorLevelType = LevelType.Pub }));
			Assert.Equal(7, inn.TryGet(1, LevelType.Pub).UniqueID);
			Assert.Null(inn.TryGet(1, LevelType.Bedroom));
			Assert.Equal(8, inn.GetSortedAll()[0].UniqueID);
			Assert.Equal(2, inn.FindByID(8).Class);
			// Two rows with the same Class and FloorLevelType make the constructor throw Exception
			// itself, not a subclass, as Assert.Throws requires.
			Assert.Throws<Exception>(() => new InnManagementSpecManager(new ListSpecLoader<InnManagementSpec>(
				new InnManagementSpec { Class = 1, FloorLevelType = LevelType.Pub }, new InnManagementSpec { Class = 1, FloorLevelType = LevelType.Pub })));
		}

		[Fact]
		public void OwnerRoomAndTrainingRoom_ByLevel()
		{
			var owner = new InnOwnerRoomSpecManager(new ListSpecLoader<InnOwnerRoomSpec>(new InnOwnerRoomSpec { InnOwnerRoomLevel = 1, FloorReinforceLevelLimit = 3 }, new InnOwnerRoomSpec { InnOwnerRoomLevel = 2, FloorReinforceLevelLimit = 5 }));
			var training = new TrainingRoomSpecManager(new ListSpecLoader<TrainingRoomSpec>(new TrainingRoomSpec { TrainingRoomLevel = 1, MaxTraineeCount = 2 }, new TrainingRoomSpec { TrainingRoomLevel = 2, MaxTraineeCount = 4 }));
			// Both managers are keyed by level; a level missing from the table throws
			// KeyNotFoundException.
			Assert.Equal((5, 4), (owner.GetSpec(2).FloorReinforceLevelLimit, training.GetSpec(2).MaxTraineeCount));
			Assert.Throws<KeyNotFoundException>(() => training.GetSpec(3));
		}

		[Fact]
		public void SkillLevelUp_CostOrMinusOne()
		{
			var skill = new SkillLevelUpSpecManager(new ListSpecLoader<SkillLevelUpSpec>(new SkillLevelUpSpec { HeroGrade = HeroGrade.Grade2, SkillLevel = 3, GoldCost = 900 }));
			// A grade and level pair missing from the table gives -1 instead of throwing.
			Assert.Equal(900, skill.GetSkillLevelUpCost(HeroGrade.Grade2, 3));
			Assert.Equal(-1, skill.GetSkillLevelUpCost(HeroGrade.Grade1, 3));
		}

		[Theory]
		[InlineData(0, 0, 1)]
		[InlineData(150, 1, 2)]
		[InlineData(400, 3, 4)]
		public void Advent_CurrentAndNextReward(long points, int current, int next)
		{
			var advent = new AdventRewardServerSpecManager(new ListSpecLoader<AdventRewardSpec>(
				new AdventRewardSpec { RewardGroupID = 1, RewardID = 1, AchievePoint = 100 }, new AdventRewardSpec { RewardGroupID = 1, RewardID = 2, AchievePoint = 200 },
				new AdventRewardSpec { RewardGroupID = 1, RewardID = 3, AchievePoint = 400 }, new AdventRewardSpec { RewardGroupID = 2, RewardID = 1, AchievePoint = 1 }));
			// The second argument selects RewardGroupID 1, so the group-2 row with AchievePoint 1
			// never counts. At 150 points, the current row is the one at 100 and the next is the
			// one at 200.
			Assert.Equal((current, next), (advent.CurrRewardSpec(points, 1).RewardID, advent.NextRewardSpec(points, 1).RewardID));
		}

		[Fact]
		public void FacebookInvite_RewardOnExactCount()
		{
			var invite = new FacebookInviteRewardSpecManager(new ListSpecLoader<FacebookInviteRewardSpec>(new FacebookInviteRewardSpec { InviteCount = 5, RewardCount = 50 }));
			// Only an exact InviteCount matches, so 4 invites give null.
			Assert.Equal(50, invite.CurrRewardSpec(5).RewardCount);
			Assert.Null(invite.CurrRewardSpec(4));
		}
	}
}
