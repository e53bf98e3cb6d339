/*
 * Drives one game machine row in the guest list: play count, using hero, countdown, progress and
 * the buttons for each stage. OnSetItemData stores the machine index and calls Init, which resets
 * the row to its idle state. If the floor's machine at that index has a user, Init switches the
 * row to the in-use state through SetUsing. SetUsing starts UpdateTimer, which refreshes the
 * countdown every half second and shows the done buttons once the finish time passes. The one
 * index selects entries from the spec array, the account play counts and the floor's machine list,
 * so all three must line up.
 */
using Assets._02.Scripts.GameRoom.GameRoomGuest;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Spec.Arcade;
using Inn.Network.API.Definitions.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UiGameMachineItem : BaseListItem
{
	/// <summary>
	/// The payload the list hands to each row; it carries only the machine's position.
	/// </summary>
	public class Data
	{
		public int GameMachineIndex;
	}

	public StandardIconDefaultHolder UsingHeroIconHolder;

	public UILabel GameMachineName;

	public UILabel GameMachineDesc;

	public UIProgressBar ProgressBar;

	public UILabel RemainingTimeLabel;

	public UILabel UseButtonLabel;

	public UILabel ImmediatelyCompleteButtonLabel;

	public UILabel CancelButtonLabel;

	public UILabel CompleteButtonLabel;

	public UILabel UseCntLabel;

	public GameObject StartGroup;

	public GameObject UsingInfoGroup;

	public GameObject InProgressButtonGroup;

	public GameObject OnDoneButtonGroup;

	public QuestNotiIconControl DoneNotiIcon;

	/// <summary>
	/// Zero-based position of this row's machine, set in OnSetItemData and used by every handler
	/// below.
	/// </summary>
	private int gameMachineIndex;

	private ArcadeGuestSpec[] arcadeGuestSpecArray;

	/// <summary>
	/// Medal reward taken from the spec in Init; RequestForCompleteGameMachine scales it by the
	/// manager's bonus percent.
	/// </summary>
	private int basicRewardMedal;

	public override void OnSetItemData(int index, object obj)
	{
		base.OnSetItemData(index, obj);
		// obj must be a Data; anything else yields null here, and the next line then throws.
		Data data = obj as Data;
		gameMachineIndex = data.GameMachineIndex;
		Init();
	}

	public void Init()
	{
		arcadeGuestSpecArray = GameInstance.Instance.ArcadeGuestSpec.ArcadeGuestSpecArray;

		int gameMachinePlayCnt = GameInstance.Instance.PlayerData.AccountData.GameMachinePlayCnt[gameMachineIndex];
		int maxPlayCnt = arcadeGuestSpecArray[gameMachineIndex].MaxPlayCount;
		UseCntLabel.text = gameMachinePlayCnt + " / " + maxPlayCnt;

		basicRewardMedal = arcadeGuestSpecArray[gameMachineIndex].RewardMedal;

        UsingHeroIconHolder.Icon.ClearAndShowBaseBackgroundImage();
        // The shown number is one-based, so index 0 is titled with " 1".
        GameMachineName.text = ConstString.UI_GameRoom_GuestSlot_Title + " " + (gameMachineIndex + 1);
		GameMachineDesc.text = string.Empty;
		ProgressBar.value = 0f;
		RemainingTimeLabel.text = new UTCDateTime(TimeSpan.FromSeconds(arcadeGuestSpecArray[gameMachineIndex].RunningTime).Ticks).ToString("HH:mm:ss");
        UseButtonLabel.text = ConstString.UI_GameRoom_GuestSlot_AddHero;
        ImmediatelyCompleteButtonLabel.text = ConstString.UI_ImmediatelyCompleteText;
		CancelButtonLabel.text = ConstString.ToCancel;
		CompleteButtonLabel.text = ConstString.UI_CompletedText;

        StartGroup.SetActive(true);
		UsingInfoGroup.SetActive(false);
		InProgressButtonGroup.SetActive(false);
		OnDoneButtonGroup.SetActive(false);
		DoneNotiIcon.Hide();

		// Init can run again on the same row, either from OnSetItemData or as the completion
		// callback. An older UpdateTimer must stop first, or two timers would write the same
		// labels.
		StopAllCoroutines();

		List<GameMachine> gameMachinesInFloor = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor();
		GameMachine gameMachine = gameMachinesInFloor[gameMachineIndex];
		// A null User means the machine is idle, so the row keeps the start state set above.
		if (gameMachine.User != null)
		{
			SetUsing(gameMachine.User, gameMachine.FinishTime);
		}
	}

	public void SetUsing(HeroData usingHero, UTCDateTime finishTime)
	{
        UsingHeroIconHolder.Icon.UpdateFrom(usingHero);
		GameMachineDesc.text = ConstString.UI_GameRoom_GuestSlot_OngoingMsg;

		StartGroup.SetActive(false);
		UsingInfoGroup.SetActive(true);
		InProgressButtonGroup.SetActive(true);
		OnDoneButtonGroup.SetActive(false);
		DoneNotiIcon.Hide();

		StartCoroutine(UpdateTimer(finishTime));

		// Refreshes the menu's new-work indicators now that a hero is occupying this machine.
		MenuItemNewIconControlProcedure.UpdateGameRoomGuest();
	}

	private IEnumerator UpdateTimer(UTCDateTime finishTime)
	{
		while (true)
		{
			UTCDateTime currTime = TimeManager.Now;
			if (currTime < finishTime)
			{
				TimeSpan timeLeft = finishTime - currTime;
				RemainingTimeLabel.text = new UTCDateTime(timeLeft.Ticks).ToString("HH:mm:ss");
				// Progress is measured against the spec's running time: with RunningTime 600 s and
				// 150 s left, the bar is 1 - 150/600 = 0.75.
				ProgressBar.value = 1f - ((float)timeLeft.Ticks / (float)TimeSpan.FromSeconds(arcadeGuestSpecArray[gameMachineIndex].RunningTime).Ticks);
				yield return new WaitForSeconds(0.5f);
				continue;
			}
			// Also reached on the first pass if finishTime has already passed, so a finished
			// machine shows its done state at once.
			break;
		}
		RemainingTimeLabel.text = ConstString.UI_GameRoom_GuestSlot_ProgressComplete;
		ProgressBar.value = 1f;

        StartGroup.SetActive(false);
		UsingInfoGroup.SetActive(true);
		InProgressButtonGroup.SetActive(false);
		OnDoneButtonGroup.SetActive(true);
		DoneNotiIcon.Show();

		GameMachineDesc.text = ConstString.UI_GameRoom_GuestSlot_CompleteMsg;
	}

	public void OnUseBedButtonClicked()
	{
		UiWinPopUpSelectGameMachineUser.Create(gameMachineIndex);
	}

	public void OnImmediatelyCompleteButtonClicked()
	{
        List<GameMachine> gameMachinesInFloor = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor();
        GameMachine gameMachine = gameMachinesInFloor[gameMachineIndex];

        UTCDateTime gameMachineStartTime = gameMachine.StartTime;
        UTCDateTime gameMachineFinishTime = gameMachine.FinishTime;
        UTCDateTime now = TimeManager.Now;

        // The cost stays 0 when the machine has already finished, so completion is free.
        int gemCost = 0;
        if (now < gameMachineFinishTime)
        {
            TimeSpan workTime = gameMachineFinishTime - gameMachineStartTime;
            TimeSpan remainingTime = gameMachineFinishTime - now;

            // Both durations are truncated to whole seconds before the cost lookup.
            gemCost = CommonCalculator.GetImmediatelyCompleteGemCost(
                WorkType.GameMachine,
                (int)remainingTime.TotalSeconds,
                (int)workTime.TotalSeconds);
        }

        UiWinSimpleConfirmUseGem.Create(gemCost, ConstString.UI_UseGemForImmediateCompletionConfirmMsgFormat,
            () => {
                // Affordability is checked only after the player confirms. On a shortfall, the
                // not-enough-gem popup opens and no request is sent.
                if (AccountProcedure.CanPay(Inn.Network.API.Definitions.Types.CostType.Gem, gemCost) == false)
                {
                    UiWinSimpleConfirm.CreateNotEnoughGemPopUp();
                }
                else
                {
                    RequestForCompleteGameMachine(gemCost);
                }
            },
            () => {
                UiGameMachineItemProcedure.UiGameRoomGuestTabInit();
            });
    }

	public void OnCancelButtonClicked()
	{
		// The hero ID is read now, while the machine still has a user, and the confirm lambda
		// captures it.
		long heroInstanceID = UiGameMachineItemProcedure.HeroInstanceIdReturn(gameMachineIndex);

		UiWinSimpleConfirm.CreateB1(ConstString.UI_GameRoom_GuestSlot_Cancel,
			() => {
				GameInstance.Instance.GameMachineManager.RequestForCancellationUsingGameMachine(gameMachineIndex, UiGameMachineItemProcedure.UiGameRoomGuestTabInit);
				MenuItemNewIconControlProcedure.RemoveWork(heroInstanceID);
			},
			() => {
				UiGameMachineItemProcedure.UiGameRoomGuestTabInit();
			});
	}

	public void OnCompleteButtonClicked()
	{
		// Completing after the timer ends costs no gems.
		RequestForCompleteGameMachine(0);
	}

	private void RequestForCompleteGameMachine(int gemCost)
	{
		long heroInstanceID = UiGameMachineItemProcedure.HeroInstanceIdReturn(gameMachineIndex);
		// With basicRewardMedal 100 and a 15 percent bonus, this gives 100 + (int)(100 * 0.15) =
		// 115; any fractional bonus is truncated.
		int totalBasicRewardMedal = basicRewardMedal + (int)(basicRewardMedal * (GameInstance.Instance.GameMachineManager.BasicRewardMedalPlusPercentValue * 0.01f));

		// Passes Init as the callback so the row redraws after the manager handles the request.
		// The two lines after it run right away, without waiting for that callback.
		GameInstance.Instance.GameMachineManager.RequestForCompleteGameMachine(gameMachineIndex, gemCost, totalBasicRewardMedal, Init);
        MenuItemNewIconControlProcedure.RemoveWork(heroInstanceID);
        UiGameMachineItemProcedure.UiWinPopUpGameMachineResultCreate(totalBasicRewardMedal, gameMachineIndex, arcadeGuestSpecArray);
	}
}
