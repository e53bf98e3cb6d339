using System;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	/// <summary>
	/// Endless-mode ranking and wave rewards; the Point field holds wave counts.
	/// </summary>
	public class InfiniteRankRewardSpecManager
	{
		private ISpecLoader<InfiniteRankingRewardSpec> RankingRewardData = null;
		private ISpecLoader<InfinitePointRewardSpec> PointRewardData = null;

		private static Comparison<InfinitePointRewardSpec> comparePrevScore =
			(InfinitePointRewardSpec a, InfinitePointRewardSpec b) => {return b.Point.CompareTo(a.Point);};

		public InfiniteRankRewardSpecManager(ISpecLoader<InfiniteRankingRewardSpec> rankingRewardData,
			ISpecLoader<InfinitePointRewardSpec> pointRewardData)
		{
			RankingRewardData = rankingRewardData;
			PointRewardData = pointRewardData;
		}

		public InfiniteRankingRewardSpec[] GetAllRankingReward()
		{
			return RankingRewardData.GetAllSpecList().ToArray();
		}

		public InfinitePointRewardSpec[] GetAllScoreReward()
		{
			return PointRewardData.GetAllSpecList().ToArray();
		}

		/// <summary>
		/// Zero total returns null; rank 3 of 600 scales to 50, compared against non-Rank
		/// entries.
		/// </summary>
		public InfiniteRankingRewardSpec TryGetRewardFromRank(long rank, long total)
		{
			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			float floatRank = 0;

			if (rank < 0 || total == 0)
				return null;

			if (total != 0)
			{
				floatRank = ((float)rank / (float)total) * 10000;

				foreach (InfiniteRankingRewardSpec rewardSpec in allRankingRewardData)
				{
					// Rank entries compare rank plus one; others compare the scaled fraction.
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
		public InfiniteRankingRewardSpec TryGetPrevRankingData(InfiniteRankingRewardSpec data)
		{
			bool isNext = false;

			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			foreach (InfiniteRankingRewardSpec rewardSpec in allRankingRewardData)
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
		public InfinitePointRewardSpec TryGetPrevScoreData(InfinitePointRewardSpec data)
		{
			InfinitePointRewardSpec prevSpec = null;

			var allPointRewardData = PointRewardData.GetAllSpecList();

			foreach (InfinitePointRewardSpec spec in allPointRewardData)
			{
				if (spec == data)
					return prevSpec;

				prevSpec = spec;
			}
			return null;
		}

		public InfiniteRankingRewardSpec TryGetNextRankingData(InfiniteRankingRewardSpec data, long total)
		{
			InfiniteRankingRewardSpec nextData = null;

			var allRankingRewardData = RankingRewardData.GetAllSpecList();

			// Null input asks for the reward at the bottom rank, total out of total + 1.
			if (data == null)
				//순위권 밖이면 다음건 순위권 안일테니 예외처리.
				return TryGetRewardFromRank(total, total + 1);

			foreach (InfiniteRankingRewardSpec rewardSpec in allRankingRewardData)
			{
				if (rewardSpec == data)
					return nextData;

				nextData = rewardSpec;
			}
			return null;
		}

		public InfinitePointRewardSpec TryGetNextWaveData(InfinitePointRewardSpec data)
		{
			//웨이브 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = PointRewardData.GetAllSpecList();
			// Sorts the loader's list in place to descending wave.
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
		/// Highest wave threshold not above the given wave, or null.
		/// </summary>
		public InfinitePointRewardSpec TryGetRewardFromWave(int wave)
		{
			//웨이브 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = PointRewardData.GetAllSpecList();
			specList.Sort(comparePrevScore);

			for (int i = 0; i < specList.Count; i++)
			{
				if (specList[i].Point <= wave)
					return specList[i];
			}
			return null;
		}
	}
}
