using System;
using System.Collections;
using System.Collections.Generic;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using gartaVel.Engine.Gacha;
using LinqTools;
using UnityEngine;

public class TrainingDataManager
{
	/// <summary>
	/// Created fresh by LoadFromServer, so the lookups below need that call to have run first.
	/// </summary>
	private Dictionary<int, HeroTrainingInfo> ScareCrowMap;
	
	public class TraineeData
	{
		public int LineIndex { get; private set; }
		public HeroData TrainingTarget { get; private set; }

		public TraineeData(int lineIndex)
		{
			LineIndex = lineIndex;
            TrainingTarget = null;
            Trainee = null;
		}

		public void StartTraining(HeroData newTrainee)
		{
            if (newTrainee == null)
            {
                return;
            }
            
			Trainee = newTrainee;
			GameInstance.Instance.StartCoroutine(Train());
		}
		
		/// <summary>
		/// Set by FinishTraining; Train clears it on entry and then checks it at each of its
		/// checkpoints between yields.
		/// </summary>
		private bool isCancelled;
		
		public void FinishTraining()
		{
			isCancelled = true;
		}
		
		public HeroData Trainee { get; private set; }
		
		private IEnumerator Train()
		{
			isCancelled = false;
			
			LevelData trainingRoom = GameInstance.Instance.PlayerData.LevelManager.FindLevel(LevelType.TrainingRoom);
			
			// The target is made only on a slot's first run and then reused; it is a copy of the
			// user's hero data under a temporary ID.
			if (TrainingTarget == null)
			{
				// 더미 타겟을 만들어준다.
				HeroData fakeHero = GameInstance.Instance.PlayerData.HeroManager.CopyHeroDataWithActor(GameInstance.Instance.User, ClientConstants.GenerateTempID());
				
				yield return GameInstance.Instance.ActorController.StartCoroutine(GameInstance.Instance.PlayerData.HeroManager.WaitForActorCreationgDone(fakeHero));

				// 가짜의 위치.
				Transform fakeTargetPos = null;
				if (LineIndex < 2)
				{
					fakeTargetPos = trainingRoom.LvRendering.BoxConnector.EnemyPositions[0].transform;
				}
				else
				{
					fakeTargetPos = trainingRoom.LvRendering.BoxConnector.EnemyPositions[1].transform;
				}
				trainingRoom.AddEnteringHeroFromPos(fakeHero, ActorFoeType.Training, "JustStay", fakeTargetPos.position, fakeTargetPos.eulerAngles, false);
				TrainingTarget = fakeHero;
			}


			// 등장 직전에 취소되는 경우는 그냥 끝낸다.
			if (isCancelled)
			{
				// Clearing Trainee frees the slot so the rotation coroutine can refill it.
				Trainee = null;
				yield break;
			}

			// 액터를 소환하고 시작 음성을.
			yield return GameInstance.Instance.ActorController.StartCoroutine(GameInstance.Instance.PlayerData.HeroManager.CreateActor(Trainee));
			GameInstance.Instance.HeroVoiceSoundControl.PlaySound(Trainee.Actor, HeroVoiceType.Train);

			// 소환 직후에 취소되었으면 액터만 제거하고 끝낸다.
			if (isCancelled)
			{
				HeroProcedure.RemoveHeroActorOnly(Trainee);
				Trainee = null;
				yield break;
			}

			// The trainee enters by the door with TrainingTacticsName, which the loop below checks
			// to tell whether it is still training.
			trainingRoom.AddEnteringHeroFromDoor(Trainee, ActorFoeType.Friendly, TrainingTacticsName, 0, false);
			
			while (true)
			{
				// 취소 명령을 받으면 나가게 한다.
				if (isCancelled)
				{
					MakeTraineeLeave();
					yield break;
				}

				// 누군가에 의해 강제로 머물러 있지 못하게 된 경우 역시 null 처리를 한다.
				if (Trainee.Actor == null || Trainee.Actor.Tactics.TacticsName != TrainingTacticsName)
				{
					Trainee = null;
					yield break;
				}

				// 그렇지 않으면 딱 1프레임만 쉰다.
				yield return null;
			}
		}

		// 중도에 취소되었을 때 상황에 맞게 행동.
		private void MakeTraineeLeave()
		{
			// The interrupt makes the actor escape with the "InnLeaving" tag, while the slot is
			// freed at once without waiting for it to go.
			Trainee.Actor.Tactics.SetInterrupt(TacticsContext.InterruptFlagType.EscapeToSafePosition,
				"InnLeaving");
			Trainee = null;
		}
	}

	private TraineeData trainee1 = new TraineeData(0);
	private TraineeData trainee2 = new TraineeData(3);
	
	public TrainingDataManager()
	{
	}

	private const string TrainingTacticsName = "Trainee";

	public void LoadFromServer(AccountInfo info)
	{
		ScareCrowMap = new Dictionary<int, HeroTrainingInfo>();

		foreach (var i in info.TrainingRoomInfo)
		{
			AddTraining(i.Value);
		}  

		GameInstance.Instance.StartCoroutine(TraineeRotationUpdator());
	}

	public TraineeData GetTrainee(int index)
	{
		if (index == 0)
			return trainee1;
		else
			return trainee2;
	}

	private HeroData SelectRandomNewTraineeForShowing()
	{
		HeroDataManager heroDataManager = GameInstance.Instance.PlayerData.HeroManager;
		var randomTable = new GachaTable<HeroData>(GameInstance.Instance.RandomGenerator);

		foreach (var i in ScareCrowMap)
		{
			HeroTrainingInfo trainingInfo = i.Value;
			HeroData heroData = heroDataManager.FindById(trainingInfo.TraineeId);

			// 이미 트레이닝 중이라서 쓰지 못할 거는 패스.
			if (heroData == trainee1.Trainee || heroData == trainee2.Trainee)
				continue;
			// 이미 액터가 생성 중이거나 생성되어 있거나.
			if (heroData.Actor != null)
				continue;
			
			// it should be uniform because it can be same class
			randomTable.AddItem(heroData, 1);
		}

		if (randomTable.IsEmpty)
			return null;
		else
			return randomTable.SelectRandomItem();
	}

	private IEnumerator TraineeRotationUpdator()
	{
		while (true)
		{
			// 최대 2개까지 원하는 만큼 동적으로 바뀔 수 있게 한다.
			if (trainee1.Trainee == null)
			{
				// Each slot asks separately, and StartTraining sets Trainee right away, so two
				// free slots never get the same hero; with only one candidate, the second slot
				// waits for the next pass.
				HeroData newTrainee = SelectRandomNewTraineeForShowing();
				if (newTrainee != null)
					trainee1.StartTraining(newTrainee);
			}
			if (trainee2.Trainee == null)
			{
				HeroData newTrainee = SelectRandomNewTraineeForShowing();
				if (newTrainee != null)
					trainee2.StartTraining(newTrainee);
			}
			yield return new WaitForSeconds(5f);
		}
	}

	private void AddTraining(HeroTrainingInfo trainingInfo)
	{
		HeroData hero = GameInstance.Instance.PlayerData.HeroManager.FindById(trainingInfo.TraineeId);
		// Marks the hero as in training and owned by the training room level; RemoveTraining
		// undoes both.
		hero.ActionType.AddActionType(HeroActionType.InTraining);
		hero.OwnerPartyID = GameInstance.Instance.PlayerData.LevelManager.FindLevel(LevelType.TrainingRoom).InstanceID;
		// Dictionary.Add throws if the scarecrow index is already present.
		ScareCrowMap.Add(trainingInfo.ScareCrowIndex, trainingInfo);
		
		if (hero.Actor != null)
		{
			// 이미 액터가 있다면 강제로 빠져나가게 한다.
			hero.Actor.Tactics.SetInterrupt(TacticsContext.InterruptFlagType.EscapeToSafePosition, "InnLeavingRun");
		}
	}

	private void RemoveTrainee(HeroData trainee)
    {
        // Cancels only the slot currently showing this hero; a hero not on display changes nothing
        // here.
        if (trainee1 != null && trainee1.Trainee == trainee)
        {
            trainee1.FinishTraining();
        }
        else if (trainee2 != null && trainee2.Trainee == trainee)
        {
            trainee2.FinishTraining();
        }
    }

	private void RemoveTraining(long traineeId)
	{
		// Searches all values by trainee ID, because the map is keyed by scarecrow index.
		HeroTrainingInfo trainingInfo = ScareCrowMap.Values.FirstOrDefault(training => training.TraineeId == traineeId);
		if (trainingInfo != null)
		{
			HeroData trainee = GameInstance.Instance.PlayerData.HeroManager.FindById(trainingInfo.TraineeId);
			RemoveTrainee(trainee);
			trainee.ActionType.ClearActionType(HeroActionType.InTraining);
			trainee.OwnerPartyID = 0;
			
			ScareCrowMap.Remove(trainingInfo.ScareCrowIndex);
		}
	}

	public List<HeroTrainingInfo> GetTrainingInfoList()
	{
		return ScareCrowMap.Values.ToList();
	}

	public HeroTrainingInfo GetTrainingInfo(int scareCrowIndex)
	{
		HeroTrainingInfo info = null;
		ScareCrowMap.TryGetValue(scareCrowIndex, out info);
		return info;
	}

	public void StartNewTraining(long traineeId, int scareCrowIndex, Action refreshUiCallback)
	{
		LevelData trainingRoom = GameInstance.Instance.PlayerData.LevelManager.FindLevel(LevelType.TrainingRoom);
		TrainingRoomSpec trainingRoomSpec = GameInstance.Instance.TrainingRoomSpecManager.GetSpec(trainingRoom.Level);

		// The gold and stamina charged come from the server result, and local state changes only
		// inside the success callback.
		GameInstance.Instance.Network.TrainingRoom.StartTraining(traineeId, scareCrowIndex, result =>
		{
			string heroName = GameInstance.Instance.PlayerData.HeroManager.FindById(traineeId).HeroSpec.UniqueName;
			FirebaseEventLogger.Pay(CostType.Gold, "Training", result.UsedGold);
			FirebaseEventLogger.EventDetail("Training", "Hero", heroName);
			AccountProcedure.Pay(CostType.Gold, result.UsedGold);
			AccountProcedure.Pay(CostType.Stamina, result.UsedStamina);
			AddTraining(result);
			if (refreshUiCallback != null)
				refreshUiCallback();
		});
	}

	public void CancelTraining(long traineeId, Action refreshUiCallback)
	{
		GameInstance.Instance.Network.TrainingRoom.CancelTraining(traineeId, () =>
		{
			RemoveTraining(traineeId);
			
			if (refreshUiCallback != null)
				refreshUiCallback();
		});
	}

	public void CompleteTraining(long traineeId, int gemCost, Action callback)
	{
		GameInstance.Instance.Network.TrainingRoom.CompleteTraining(traineeId, gemCost, () =>
		{
			// Log for Firebase event
			if (gemCost > 0)
				FirebaseEventLogger.Pay(CostType.Gem, "InstantCompleteTraining", gemCost);

			// The gem payment is applied even at zero cost, while the Firebase log above is
			// skipped in that case.
			AccountProcedure.Pay(CostType.Gem, gemCost);
			RemoveTraining(traineeId);
			
			// Mission Update
			PubRequestProcedure.UpdateCommissionProgress(PubRareRequestMissionType.Training, "Training");

			// 퀘스트 progress 갱신.
			MainQuestProcedure.UpdateQuestProgress(PubRareRequestMissionType.Training, "Training");
			EventQuestProcedure.UpdateQuestProgress(PubRareRequestMissionType.Training, "Training");

			if (callback != null)
				callback();
		});
	}

	public int GetTrainingLineIndex(HeroData hero)
	{
		if(trainee1.Trainee == hero)
		{
			return trainee1.LineIndex;
		}
		else if(trainee2.Trainee == hero)
		{
			return trainee2.LineIndex;
		}

		// Falls back to 0, the first line, for a hero that no slot is showing.
		return 0; 
	}

	public HeroData GetTrainingTarget(HeroData hero)
	{
		if (trainee1.Trainee == hero)
		{
			return trainee1.TrainingTarget;
		}
		else if (trainee2.Trainee == hero)
		{
			return trainee2.TrainingTarget;
		}

		// Null for a hero that no slot is showing, or for a slot whose target has not been made
		// yet.
		return null;
	}
}
