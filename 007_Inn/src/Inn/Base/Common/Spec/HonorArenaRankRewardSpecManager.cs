using System;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	/// <summary>
	/// Maps honor arena ranks and points to rewards; ranking entries are read in loader order,
	/// point entries are re-sorted by descending Point.
	/// </summary>
	public class HonorArenaRankRewardSpecManager
	{
		private ISpecLoader<HonorArenaRankingRewardSpec> HonorArenaRankingRewardSpec = null;
		private ISpecLoader<HonorArenaPointRewardSpec> HonorArenaPointRewardSpec = null;

		/// <summary>
		/// Sorts by Point from highest to lowest, so a forward scan meets the largest threshold
		/// first.
		/// </summary>
		private static Comparison<HonorArenaPointRewardSpec> comparePrevScore =
			(HonorArenaPointRewardSpec a, HonorArenaPointRewardSpec b) => {return b.Point.CompareTo(a.Point);};

		public HonorArenaRankRewardSpecManager(ISpecLoader<HonorArenaRankingRewardSpec> rankingRewardData,
			ISpecLoader<HonorArenaPointRewardSpec> pointRewardData)
		{
			HonorArenaRankingRewardSpec = rankingRewardData;
			HonorArenaPointRewardSpec = pointRewardData;
		}

		public HonorArenaRankingRewardSpec[] GetAllRankingReward()
		{
			return HonorArenaRankingRewardSpec.GetAllSpecList().ToArray();
		}

		public HonorArenaPointRewardSpec[] GetAllScoreReward()
		{
			return HonorArenaPointRewardSpec.GetAllSpecList().ToArray();
		}

		public HonorArenaRankingRewardSpec TryGetRewardFromRank(long rank, long total)
		{
			var allHonorArenaRankingRewardSpec = HonorArenaRankingRewardSpec.GetAllSpecList();

			float floatRank = 0;

			// A zero total would divide by zero below, so it returns null before that.
			if (rank < 0 || total == 0)
				return null;

			if (total != 0)
			{
				// Rank as a fraction of total in units of 1/10000; rank 25 of 1000 gives 250.
				floatRank = ((float)rank / (float)total) * 10000;

				foreach (HonorArenaRankingRewardSpec rewardSpec in allHonorArenaRankingRewardSpec)
				{
					// Rank entries compare the absolute rank plus one, while other rank types
					// compare the scaled fraction, so both kinds can sit in one list.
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
		/// Returns the entry listed right after the given one; null when it is last or not found.
		/// </summary>
		public HonorArenaRankingRewardSpec TryGetPrevRankingData(HonorArenaRankingRewardSpec data)
		{
			bool isNext = false;

			var allHonorArenaRankingRewardSpec = HonorArenaRankingRewardSpec.GetAllSpecList();

			foreach (HonorArenaRankingRewardSpec rewardSpec in allHonorArenaRankingRewardSpec)
			{
				if (isNext)
					return rewardSpec;

				if (rewardSpec == data)
					isNext = true;
			}
			return null;
		}

		/// <summary>
		/// Returns the entry listed right before the given one, in loader order with no sort.
		/// </summary>
		public HonorArenaPointRewardSpec TryGetPrevScoreData(HonorArenaPointRewardSpec data)
		{
			HonorArenaPointRewardSpec prevSpec = null;

			var allHonorArenaPointRewardSpec = HonorArenaPointRewardSpec.GetAllSpecList();

			foreach (HonorArenaPointRewardSpec spec in allHonorArenaPointRewardSpec)
			{
				if (spec == data)
					return prevSpec;

				prevSpec = spec;
			}
			return null;
		}

		/// <summary>
		/// Returns the entry listed right before the given one; null input asks for the reward of
		/// the last rank via rank == total and total + 1.
		/// </summary>
		public HonorArenaRankingRewardSpec TryGetNextRankingData(HonorArenaRankingRewardSpec data, long total)
		{
			HonorArenaRankingRewardSpec nextData = null;

			var allHonorArenaRankingRewardSpec = HonorArenaRankingRewardSpec.GetAllSpecList();

			if (data == null)
				//순위권 밖이면 다음건 순위권 안일테니 예외처리.
				return TryGetRewardFromRank(total, total + 1);

			foreach (HonorArenaRankingRewardSpec rewardSpec in allHonorArenaRankingRewardSpec)
			{
				if (rewardSpec == data)
					return nextData;

				nextData = rewardSpec;
			}
			return null;
		}

		public HonorArenaPointRewardSpec TryGetNextScoreData(HonorArenaPointRewardSpec data)
		{
			//포인트 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = HonorArenaPointRewardSpec.GetAllSpecList();
			// Sort works on the list the loader returned, which is shared when the loader hands
			// back its own list.
			specList.Sort(comparePrevScore);

			//null이면 1이 나옴.
			if (data == null)
				return specList[specList.Count - 1];

			// Returns the entry just above the first one that is at or below data.Point; for
			// points 10, 20, 30 and data 20 that is 30.
			for (int i = 1; i < specList.Count; i++)
			{
				if (specList[i].Point <= data.Point)
					return specList[i - 1];
			}
			return null;
		}

		/// <summary>
		/// Picks the highest threshold not above the score; null when the score is under every
		/// threshold.
		/// </summary>
		public HonorArenaPointRewardSpec TryGetRewardFromScore(int score)
		{
			//포인트 보상은 오름차순으로 되어 있음. 역으로 되돌림
			var specList = HonorArenaPointRewardSpec.GetAllSpecList();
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
