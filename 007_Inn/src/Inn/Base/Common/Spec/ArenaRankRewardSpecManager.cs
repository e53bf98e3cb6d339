using System;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	/// <summary>
	/// Same lookup rules as the honor arena manager, over RankingRewardData and PointRewardData.
	/// </summary>
	public class ArenaRankRewardSpecManager
	{
		private ISpecLoader<RankingRewardData> RankingRewardData = null;
		private ISpecLoader<PointRewardData> PointRewardData = null;

		private static Comparison<PointRewardData> comparePrevScore =
			(PointRewardData a, PointRewardData b) => {return b.Point.CompareTo(a.Point);};

		public ArenaRankRewardSpecManager(ISpecLoader<RankingRewardData> rankingRewardData,
			ISpecLoader<PointRewardData> pointRewardData)
		{
			RankingRewardData = rankingRewardData;
			PointRewardData = pointRewardData;
		}

		public RankingRewardData[] GetAllRankingReward()
		{
			return RankingRewardData.GetAllSpecList().ToArray();
		}

		public PointRewardData[] GetAllScoreReward()
		{
			return PointRewardData.GetAllSpecList().ToArray();
		}

		/// <summary>
		/// A zero total returns null before dividing; rank 5 of 200 scales to 250.
		/// </summary>
		public RankingRewardData TryGetRewardFromRank(long rank, long total)
		{
			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			float floatRank = 0;

			if (rank < 0 || total == 0)
				return null;

			if (total != 0)
			{
				floatRank = ((float)rank / (float)total) * 10000;

				foreach (RankingRewardData rewardSpec in allRankingRewardData)
				{
					// Rank entries compare rank plus one; other types compare the scaled
					// fraction.
					if (rewardSpec.RankType == RankingRewardDataRankType.Rank)
					{
						//순위보상 데이터는 내림차순이다
						//ex) 1 3 5 10 50
						//이제 으로직상 1위~2위사이의 간격에 내 순위가 있기 때문에
						//1위까지만 올바른 값, 2위부터는 내가 속하는 구간의 이전 보상 뱉음
						if (rewardSpec.Ranking >= rank + 1)
						{
							return rewardSpec;
						}
					}
					else
					{
						//순위보상 데이터는 내림차순이다
						//ex) 50 30 20 10 5
						//이제 으로직상 1위~2위사이의 간격에 내 순위가 있기 때문에
						//1위까지만 올바른 값, 2위부터는 내가 속하는 구간의 이전 보상 뱉음
						if (rewardSpec.Ranking >= floatRank)
						{
							return rewardSpec;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the entry after the given one in loader order, or null.
		/// </summary>
		public RankingRewardData TryGetPrevRankingData(RankingRewardData data)
		{
			bool isNext = false;

			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			foreach (RankingRewardData rewardSpec in allRankingRewardData)
			{
				if (isNext)
					return rewardSpec;

				if (rewardSpec == data)
					isNext = true;
			}
			return null;
		}

		/// <summary>
		/// Returns the entry before the given one in loader order, or null.
		/// </summary>
		public PointRewardData TryGetPrevScoreData(PointRewardData data)
		{
			PointRewardData prevSpec = null;

			var allPointRewardData = PointRewardData.GetAllSpecList();

			foreach (PointRewardData spec in allPointRewardData)
			{
				if (spec == data)
					return prevSpec;

				prevSpec = spec;
			}
			return null;
		}

		/// <summary>
		/// Null input looks up rank total out of total + 1, the bottom of the ranking.
		/// </summary>
		public RankingRewardData TryGetNextRankingData(RankingRewardData data, long total)
		{
			RankingRewardData nextData = null;

			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			if (data == null)
				//순위권 밖이면 다음건 순위권 안일테니 예외처리.
				return TryGetRewardFromRank(total, total + 1);

			foreach (RankingRewardData rewardSpec in allRankingRewardData)
			{
				if (rewardSpec == data)
					return nextData;

				nextData = rewardSpec;
			}
			return null;
		}

		public PointRewardData TryGetNextScoreData(PointRewardData data)
		{
			//포인트 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = PointRewardData.GetAllSpecList();
			// Sorting modifies the loader's list in place when it is shared.
			specList.Sort(comparePrevScore);

			//null이면 1이 나옴.
			if (data == null)
				return specList[specList.Count - 1];

			for (int i = 1; i < specList.Count; i++)
			{
				if (specList[i].Point <= data.Point)
					return specList[i - 1];
			}
			return null;
		}

		/// <summary>
		/// Highest threshold not above the score, or null.
		/// </summary>
		public PointRewardData TryGetRewardFromScore(int score)
		{
			//포인트 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = PointRewardData.GetAllSpecList();
			specList.Sort(comparePrevScore);

			for (int i = 0; i < specList.Count; i++)
			{
				if (specList[i].Point <= score)
					return specList[i];
			}
			return null;
		}
	}
}
