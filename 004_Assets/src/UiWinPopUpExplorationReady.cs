/*
 * Shows a popup that prepares one exploration run and lets the player launch it. The popup shows
 * the region, the required power, the gold cost, the rewards, the owned helper items and the
 * party, then sends the start request. Create must set targetSpec and pushParty before Init, since
 * Init and every later render read targetSpec. The guerrilla difficulty control can replace
 * targetSpec through a callback, which re-renders everything that depends on the spec. partyPower
 * is shared state: SetPartyInfo zeroes it and UpdatePartySkillPowerAndTime adds to it. Once the
 * server replies, the player's inventory is updated, the window closes and ExplorationManager runs
 * the exploration coroutine with pushParty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Inn.Client.Network;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;
using System.Linq;

public class UiWinPopUpExplorationReady : UiWindow
{
	/// <summary>
	/// Until the exploration tutorial is cleared, this replaces the spec's ExplorationPoint in the
	/// required-power label and in the party power label.
	/// </summary>
	public static int MinPowerValueForTutorial = 9;

	public UILabel RegionName;
	public UITexture BackgroundTexture;
	public CheckCost Cost;
	public UILabel AreaSubTitleText;
	public UILabel RequiredPartyPower;
	public UILabel TipText;
	public UILabel TimeText;
	public UILabel DurationText;
	public UILabel RewardInfoText;
	public StandardIconDefaultHolders RewardItemHolders;
	public UILabel PartySubTitleText;
	public UILabel PartyText;
	public UILabel PartyPowerText;
	public StandardIconDefaultHolders PartyMemberHolders;
	public UIButton PartyModifyButton;
	public UILabel PartyModifyButtonText;
	public UILabel HelpItemNameText;
	public UILabel HelpItemBuffText;
	public StandardIconDefaultHolders HelpItemHolders;
	public QuestNotiIconControl HelpItemSelectMainQuestNotiIcon;
	public UILabel EnterButtonLabel;
	public ReadyMarkTweener ReadyToWorkMark;
	public UiWinPopUpExplorationReadyGuerrillaDifficultyControl GuerrillaInfo;

	/// <summary>
	/// Running sum of the selected heroes' ExplorationPoint. It is only correct after SetPartyInfo
	/// zeroes it and re-adds every hero.
	/// </summary>
	private int partyPower = 0;
	/// <summary>
	/// Derived from targetSpec.ExplorationPoint by ExplorationManager, and recomputed each time
	/// targetSpec changes.
	/// </summary>
	private int requireMasteryPoint = 0;
	private ExplorationSpec targetSpec = null;
	/// <summary>
	/// Not used by this window. It is passed as is to ExplorationManager.StartExploration after the
	/// server accepts the start.
	/// </summary>
	private IEnumerator pushParty = null;
	/// <summary>
	/// Instance IDs of the party, stored by reference. When this is null, SetPartyInfo leaves the
	/// party empty and does not touch the icon slots.
	/// </summary>
	private List<long> selectedHeroes = new List<long>();
	/// <summary>
	/// HeroData resolved from selectedHeroes in the same order, so entry i belongs to
	/// PartyMemberHolders.Icons[i].
	/// </summary>
	private List<HeroData> selectedHeroList = new List<HeroData>();
	/// <summary>
	/// UniqueIndex of the single chosen helper item, or InvalidIndex when no helper item is chosen.
	/// </summary>
	private int selectedHelpItemIndex = ItemGenBaseSpec.InvalidIndex;

	public static UiWinPopUpExplorationReady Create(ExplorationSpec spec, IEnumerator pushParty, List<long> selectedParty = null)
	{
		UiWinPopUpExplorationReady window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Exploration/WinPopUpExplorationReady") as UiWinPopUpExplorationReady;

		ExternalInputController.Instance.ResetEscapeKeyEvent();

		window.targetSpec = spec;
		window.pushParty = pushParty;

		// Init must run after targetSpec is assigned above, because its first statement reads
		// targetSpec.ExplorationPoint.
		window.Init(selectedParty);

		window.Show();
		return window;
	}

	private void Awake()
	{
		// Starts hidden. UpdatePartySkillPowerAndTime shows or hides it after each power change.
		ReadyToWorkMark.Hide();
	}

	public override void Refresh()
	{
		ExternalInputController.Instance.ResetEscapeKeyEvent();
		base.Refresh();
	}

	private void Init(List<long> selectedParty)
	{
		requireMasteryPoint = GameInstance.Instance.ExplorationManager.RequireExplorationPoint(targetSpec.ExplorationPoint);

		// The caller's list is kept, not copied. A later CallBack replaces it with a new list
		// instead of changing it.
		selectedHeroes = selectedParty;
		StartCoroutine(GameInstance.Instance.TextureResourceManager.SetTextureCoroutine(BackgroundTexture, targetSpec.EnterWindowBackgroundImage));
		selectedHeroList = new List<HeroData>();

		RegionName.text = string.Format("{0} : {1}", GameInstance.Instance.LocationNameLangSpec.FindByName(targetSpec.UiNameId), GameInstance.Instance.LocationNameLangSpec.FindByName(targetSpec.UiSubNameId));
		AreaSubTitleText.text = ConstString.UI_Exploration_AreaInfo;
		SetSpecBasedInfo();

		TipText.text = ConstString.UI_Exploration_Tip;
		TimeText.text = ConstString.UI_Exploration_Duration;
		RewardInfoText.text = ConstString.UI_Exploration_Rewards;
		PartySubTitleText.text = ConstString.UI_Exploration_PartyInfo;
		PartyText.text = ConstString.Hero;
		PartyModifyButtonText.text = ConstString.UI_PartyModify_Text;
		HelpItemNameText.text = string.Empty;
		EnterButtonLabel.text = ConstString.UI_ExplorationStartButtonText;
		if ( MainQuestNotifyIconChecker.NeedMainQuestNotification(PubRareRequestPlayType.game_exploration, PubRareRequestMissionType.PlayGaugeStage, "Dungeon") )
			HelpItemSelectMainQuestNotiIcon.Show();
		else
			HelpItemSelectMainQuestNotiIcon.Hide();

		// When the difficulty changes, the new spec replaces targetSpec and the requirement is
		// recomputed. SetSpecBasedInfo then redraws the labels, rewards, helper items, party and
		// cost.
		GuerrillaInfo.Set_OnSpecChanged( (spec) =>
			{
				targetSpec = spec;
				requireMasteryPoint = GameInstance.Instance.ExplorationManager.RequireExplorationPoint(targetSpec.ExplorationPoint);
				SetSpecBasedInfo();
			} );

		GuerrillaInfo.Init( targetSpec.UniqueIndex );

		selectedHelpItemIndex = ItemGenBaseSpec.InvalidIndex;
		HelpItemBuffText.text = ConstString.UI_NoSelectedItemMsg;
	}

	/// <summary>
	/// Before the tutorial is cleared, the required power shows MinPowerValueForTutorial and the
	/// cost is 0. After that, both come from targetSpec.
	/// </summary>
	private void SetSpecBasedInfo()
	{
		if ( !GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared )
		{
			RequiredPartyPower.text = MinPowerValueForTutorial.ToString();
		}
		else
		{
			RequiredPartyPower.text = targetSpec.ExplorationPoint.ToString();
		}

		SetRewardItem();
		SetHelpItemArea();

		// Refreshes the labels with the current partyPower before SetPartyInfo resets it and
		// rebuilds it from the party.
		UpdatePartySkillPowerAndTime(0);
		SetPartyInfo();

		if ( !GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared )
		{
			Cost.SetAmount( 0, null );
		}
		else
		{
			Cost.SetAmount( targetSpec.GoldCost, null );
		}
	}

	/// <summary>
	/// Adds power to partyPower and then redraws the power, duration and ready labels. Passing 0
	/// only redraws them. The literal 5 is passed to every helper as the party size limit.
	/// </summary>
	private void UpdatePartySkillPowerAndTime(int power)
	{
		partyPower += power;

		int duration = 0;

		if ( GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared )
		{
        	PartyPowerText.text = MasteryPointProcedure.GetRequiredPointLabel( partyPower, requireMasteryPoint
        	                                                                 , selectedHeroList.Count, 5
        	                                                                 , requireMasteryPoint < targetSpec.ExplorationPoint);

			// The spec stores minutes, so the base duration passes in seconds: for example, 30
			// minutes become 1800. The helper then scales this by the gap between partyPower and
			// the requirement.
			duration = CommonCalculator.CalculateEffectiveDurationByMastery(targetSpec.RunningTimeMin*60, requireMasteryPoint, partyPower, selectedHeroList.Count, 5);

        	DurationText.text = DurationUIProcedure.GetDurationLabelWithMasteryColor(TimeSpan.FromSeconds(duration), partyPower >= requireMasteryPoint
        	                                                          , selectedHeroList.Count, 5);
        }
        else
        {
        	// 튜토리얼
             PartyPowerText.text = MasteryPointProcedure.GetRequiredPointLabel( partyPower, MinPowerValueForTutorial
            	                                                                 , selectedHeroList.Count, 5);
			duration = 60*60*100-1; // 튜토리얼 에서는 최대 99시간 59분 59초 까지만.
        	DurationText.text = DurationUIProcedure.GetDurationLabelWithMasteryColor(TimeSpan.FromSeconds(duration), false, selectedHeroList.Count, 5);

        }
        // Readiness is judged against requireMasteryPoint in both branches, including during the
        // tutorial.
        if (MasteryPointProcedure.IsReadyToWork(partyPower, requireMasteryPoint, selectedHeroList.Count, 5))
        {
			ReadyToWorkMark.Show();
		}
		else
		{
			ReadyToWorkMark.Hide();
		}
	}

	/// <summary>
	/// Rebuilds the party from selectedHeroes. Power is added one hero at a time, so for heroes
	/// with 3 and 4 points partyPower goes 0, 3, 7 and the labels end on the full sum.
	/// </summary>
	private void SetPartyInfo()
	{
		selectedHeroList.Clear();
		partyPower = 0;
		UpdatePartySkillPowerAndTime(0);

		if (selectedHeroes != null)
		{
			for (int i = 0; i < PartyMemberHolders.Icons.Count; ++i)
			{
				// Clears every slot first, so slots left over from a larger previous party show
				// empty.
				PartyMemberHolders.Icons[i].ClearAndShowBaseBackgroundImage();
			}

			for (int i = 0; i < selectedHeroes.Count; i++)
			{
				long targetId = selectedHeroes[i];
				HeroData targetHero = GameInstance.Instance.PlayerData.HeroManager.FindById(targetId);
				selectedHeroList.Add(targetHero);

				UpdatePartySkillPowerAndTime(targetHero.ExplorationPoint);
				// Assumes the party has no more members than PartyMemberHolders has icons.
				PartyMemberHolders.Icons[i].UpdateFrom(targetHero);
			}
		}
	}

	private void SetRewardItem()
	{
		List<ItemDropSetSpec> dropItemList = new List<ItemDropSetSpec>();
		ItemDropSetSpec targetDropSet = GameInstance.Instance.ItemDropSetManager.FindById(targetSpec.DropSetID);
		// RewardIconProcedure takes a list, so the spec's single drop set is wrapped in one.
		dropItemList.Add(targetDropSet);
		RewardIconProcedure.InitIconsWithDropSets(RewardItemHolders, dropItemList);
	}

	private void SetHelpItemArea()
	{
		// Helper candidates are DungeonHelper items with no quest type. Icon i shows miscSpecs[i],
		// so there must be at least as many icons as matching specs.
		List<ItemGenBaseSpec> miscSpecs = GameInstance.Instance.ItemGenSpec.GetAllIItemSpecs().FindAll(
			x => ( x.ItemSubCategory == ItemSubCategory.DungeonHelper &&
			x.QuestType == ItemQuestType.None ) );
		ItemInventoryData miscData = GameInstance.Instance.PlayerData.InventoryData;
		for (int i = 0; i < miscSpecs.Count; ++i)
		{
			ItemGenBaseSpec spec = miscSpecs[i];
			int itemIndex = spec.UniqueIndex;

			StandardIconHandler icon = HelpItemHolders.Icons[i];
			int totalCount = miscData.GetMiscItemTotalCount(itemIndex);
			// Owned items become clickable. Unowned items show a count of 0 under the fader and
			// get no click handler, so they can never be selected.
			if (totalCount > 0)
			{
				icon.UpdateFrom(spec, totalCount);
				icon.SetClickHandler(OnHelpItemIconClicked);
			}
			else
			{
				icon.UpdateFrom(spec, 0);
				icon.Fader.Show();
				icon.SetClickHandler(null);
			}
		}
	}

	/// <summary>
	/// A long press opens the item detail. A tap selects the item, deselects it if it is already
	/// selected, or moves the selection to it from another item, so at most one item stays checked.
	/// </summary>
	private void OnHelpItemIconClicked(StandardIconHandler icon, bool isLongPress)
	{
		if (isLongPress)
		{
			UiWinPopUpConsumableDetail.Create(icon.TargetItemData);
		}
		else
		{
			int itemIndex = icon.TargetItemData.BaseItemIndex;
			ItemGenBaseSpec spec	= icon.TargetItemData.BaseSpec;
			
			string name				= spec.UiNameId;
			
			if (selectedHelpItemIndex == ItemGenBaseSpec.InvalidIndex)
			{
				icon.CheckControl.SetChecked(true);
				selectedHelpItemIndex = itemIndex;
				
				HelpItemNameText.text = GameInstance.Instance.ItemNameLangSpec.FindByName(name, icon.TargetItemData);
				HelpItemBuffText.text = HelpItemStringMaker.HelpItemDescription(spec, true);
			}
			else if (selectedHelpItemIndex == itemIndex && icon.CheckControl.IsChecked)
			{
				icon.CheckControl.SetChecked(false);
				selectedHelpItemIndex = ItemGenBaseSpec.InvalidIndex;

				HelpItemNameText.text = string.Empty;
				HelpItemBuffText.text = ConstString.UI_NoSelectedItemMsg;
			}
			else
			{
				// The icon that was checked before is found by its BaseItemIndex, so the new one
				// can be checked in its place.
				StandardIconHandler selected = HelpItemHolders.Icons.Find(
					x => (x.TargetItemData.BaseItemIndex == selectedHelpItemIndex));
				selected.CheckControl.SetChecked(false);

				icon.CheckControl.SetChecked(true);
				selectedHelpItemIndex = itemIndex;

				HelpItemNameText.text = GameInstance.Instance.ItemNameLangSpec.FindByName(name, icon.TargetItemData);
				HelpItemBuffText.text = HelpItemStringMaker.HelpItemDescription(spec, true);
			}
		}
	}

	public void OnClickedPartyModifyButton()
	{
		// The selection window gets the current HeroData list and reports its result through
		// CallBack.
		UiWinPopUpExplorationPartySelection.Create(CallBack, targetSpec, selectedHeroList);
	}

	private void CallBack(List<HeroData> selectedHeroList)
	{
		List<long> selectedHeroIDList = new List<long>();

		// Only instance IDs are kept. SetPartyInfo resolves each one again through HeroManager.
		for (int index = 0; index < selectedHeroList.Count; ++index)
		{
			selectedHeroIDList.Add(selectedHeroList[index].InstanceID);
		}

		selectedHeroes = selectedHeroIDList;
		SetPartyInfo();
	}

	/// <summary>
	/// An empty party only shows a notice. Before the tutorial is cleared, the run starts at once.
	/// Otherwise the power is summed again from each hero's Parameters before choosing a branch.
	/// </summary>
	public void ConditionCheckSuccessHandler()
	{
		if ( selectedHeroList == null || selectedHeroList.Count == 0 )
		{
			UiWinSimpleNotification.CreateA1( ConstString.UI_NoSelectedHeroPopUpMsg );
		}
		else
		{
			if ( GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared )
			{
				// 파티 모두에게 숙련도 적용 - MasteryPoint
				float totalPartyPower = 0.0f;
				for (int index = 0; index < selectedHeroList.Count; ++index)
				{
					HeroData hero = selectedHeroList[index];
					PartyMemberHolders.Icons[index].UpdateFrom(hero);
					totalPartyPower += hero.Parameters.ExplorationPoint();
				}

				// For a requirement of 100 and a total of 80: with 3 heroes the player is told the
				// power is too low; with 5 heroes a confirm dialog shows the longer DurationText.
				if (totalPartyPower < requireMasteryPoint
				    && selectedHeroList.Count < 5)
				{
					// 숙련도 부족 -- 파티 훈련 가능
					UiWinSimpleNotification.CreateA1(ConstString.UI_CannotStartExplorationPopUp_TooLowPartyPowerMsg);
				}
				else if (totalPartyPower < requireMasteryPoint
				         && selectedHeroList.Count >= 5)
				{
					// 숙련도 부족 -- 파티 훈련 불가
					UiWinSimpleConfirm.CreateB1(
						string.Format(ConstString.UI_MasteryNotEnough_ButFullParty
						              , DurationText.text)
						, () =>
						{
							// If the party does not meet the current event quest's mission target,
							// another confirm names the hero whose SetID matches the quest's
							// UsingHeroSetID, and confirming still starts the run.
							if ( EventQuestProcedure.CheckMissionTarget( targetSpec, selectedHeroList ) == false )
							{
								var eventQuestSpec = GameInstance.Instance.PlayerData.EventQuestDataManager.CurrentQuestSpec;
								HeroSpec missionHero = GameInstance.Instance.HeroSpec.CollectableHeroSpecs.FirstOrDefault( x => x.SetID == eventQuestSpec.ActingSpec.UsingHeroSetID );
								UiWinSimpleConfirm.CreateB1( 
									string.Format( ConstString.UI_EventQuest_CheckMissionTarget
									, GameInstance.Instance.HeroNameLangSpec.FindByName(missionHero.UiNameId)),
									ProcessExploration );
							}
							else
							{
								ProcessExploration();
							}
						});
				}
				else
				{
					if ( EventQuestProcedure.CheckMissionTarget( targetSpec, selectedHeroList ) == false )
					{
						var eventQuestSpec = GameInstance.Instance.PlayerData.EventQuestDataManager.CurrentQuestSpec;
						HeroSpec missionHero = GameInstance.Instance.HeroSpec.CollectableHeroSpecs.FirstOrDefault( x => x.SetID == eventQuestSpec.ActingSpec.UsingHeroSetID );
						UiWinSimpleConfirm.CreateB1( 
							string.Format( ConstString.UI_EventQuest_CheckMissionTarget
							              , GameInstance.Instance.HeroNameLangSpec.FindByName(missionHero.UiNameId)),
							             ProcessExploration );
					}
					else 
					{
						ProcessExploration();
					}
				}
			}
			else
			{
				// 튜토리얼 끝나지 않음
				ProcessExploration();
			}
		}
	}

	private void ProcessExploration()
	{
		StartExplorationRequestInfo info = new StartExplorationRequestInfo();
		info.ExplorationId = targetSpec.UniqueIndex;
		// Party member IDs go in the same order as the party slots.
		info.PartyMembers = new List<long>( selectedHeroList.Select( hero => hero.InstanceID ));
		// InvalidIndex is sent when no helper item is chosen.
		info.HelpItemIndex = selectedHelpItemIndex;

		// This runs only after the server responds. It removes one of the chosen helper item
		// locally and updates quest progress when the item's passive has a FindCount above 0.
		GameInstance.Instance.Network.Exploration.Start(info, (response) =>
		{
			if ( selectedHelpItemIndex != ItemGenBaseSpec.InvalidIndex)
			{
				GameInstance.Instance.PlayerData.InventoryData.RemoveMiscItem(selectedHelpItemIndex, 1);

				// 아이템 소비형 탈출구일 경우 패시브에 붙어있는지 체크해서 미션 클리어 처리
				var itemBaseSpec	= GameInstance.Instance.ItemGenSpec.FindBaseSpec( selectedHelpItemIndex );
				var passiveSkillSpec = GameInstance.Instance.PassiveSkillSpec.GetSpecByIdAndLevel( itemBaseSpec.HasPassiveID );
				if( passiveSkillSpec.FindCount > 0 )			// IsSatisfyPassiveSKill 조건 
				{
					MainQuestProcedure.UpdateQuestProgress( PubRareRequestMissionType.PlayGaugeStage, "Exploration" );
					EventQuestProcedure.UpdateQuestProgress( PubRareRequestMissionType.PlayGaugeStage, "Exploration" ); // 이벤트 퀘스트 갱신
				}
			}
			
			// The window closes before the exploration starts.
			OnButtonClicked_Base_Close();

			// The coroutine runs on GameInstance, not on this window, which was closed on the line
			// above.
			GameInstance.Instance.StartCoroutine(GameInstance.Instance.ExplorationManager.StartExploration(response, pushParty));

		});
	}
}
