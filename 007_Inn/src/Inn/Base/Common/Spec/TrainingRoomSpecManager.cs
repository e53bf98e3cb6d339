/*
 * Maps each training room level to its spec. The constructor builds the table once through a
 * private initializer, and GetSpec looks up a level afterwards.
 */
using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	public class TrainingRoomSpecManager
	{
		private Dictionary<int, TrainingRoomSpec> levelToSpec = new Dictionary<int, TrainingRoomSpec>();

		public TrainingRoomSpecManager(ISpecLoader<TrainingRoomSpec> dataSpecLoader)
		{
			InitTrainingRoomDataSpecs(dataSpecLoader);
		}

		private void InitTrainingRoomDataSpecs(ISpecLoader<TrainingRoomSpec> specLoader)
		{
			List<TrainingRoomSpec> trainingSpecList = specLoader.GetAllSpecList();

			foreach(TrainingRoomSpec trainingSpec in trainingSpecList)
			{
				// A repeated TrainingRoomLevel makes Add throw, and construction fails.
				levelToSpec.Add(trainingSpec.TrainingRoomLevel, trainingSpec);
			}
		}

		public TrainingRoomSpec GetSpec(int level)
		{
			// A missing level throws KeyNotFoundException instead of returning null.
			return levelToSpec[level];
		}
	}
}
