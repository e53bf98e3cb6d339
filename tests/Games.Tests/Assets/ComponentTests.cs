/*
 * Exercises single UI components by building their prefabs with CommonProcedure and driving them
 * directly. GameHarness supplies a started game wherever a component reads account, hero or spec
 * data. Each test feeds a component data or simulated input through Unity's SendMessage, advances
 * time with harness.Frames so tweens and coroutines run, and then asserts on labels, sprites,
 * colours and active flags. The "Engine" collection makes xUnit run these tests one at a time, so
 * tests that share GameInstance.Instance and the scene do not run concurrently.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Assets._02.Scripts.UI2.Win.WinIventory;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class ComponentTests
	{
		/// <summary>
		/// Stands in for the icon's click handler. Allow decides what CanClickHeroButton answers.
		/// Every call that reaches OnHeroClicked appends its isLongPress flag, in order, so a test
		/// can see both which taps the icon forwarded and how it classified each one.
		/// </summary>
		class HeroClicks : InventoryHeroIconClickHandlerInterface
		{
			public bool Allow;
			public readonly List<bool> LongPresses = new List<bool>();
			public bool CanClickHeroButton(InventoryHeroIconHandler iconHandler) { return Allow; }
			public void OnHeroClicked(InventoryHeroIconHandler iconHandler, bool isLongPress) { LongPresses.Add(isLongPress); }
		}

		/// <summary>
		/// Hands the resource path unchanged to CommonProcedure.CreateInstance and returns the T
		/// component of the new instance.
		/// </summary>
		static T Open<T>(string path) where T : Component
		{
			return CommonProcedure.CreateInstance<T>(path);
		}

		/// <summary>
		/// A missing child or a child without a UILabel makes this throw rather than return an
		/// empty string, so a renamed child fails the test loudly.
		/// </summary>
		static string Text(Component owner, string child)
		{
			return owner.transform.Find(child).GetComponent<UILabel>().text;
		}

		/// <summary>
		/// Sends OnPress(true), blocks the test thread for holdMilliseconds, then sends OnClick,
		/// without ever sending OnPress(false). Sleeping advances real time without running frames,
		/// so a component that times the press by the clock sees, for example, a 550 ms hold as a
		/// long press.
		/// </summary>
		static void Tap(GameObject target, int holdMilliseconds = 0)
		{
			target.SendMessage("OnPress", true);
			Thread.Sleep(holdMilliseconds);
			target.SendMessage("OnClick");
		}

		[Fact]
		public void AHeroIconShowsTheAccountsHeroAndItsEmptyAndSpecOnlyForms()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				HeroData mage = GameInstance.Instance.PlayerData.HeroManager.FindById(3);
				HeroSpec mageSpec = GameInstance.Instance.HeroSpec.FindByName(mage.UniqueName);
				var icon = Open<InventoryHeroIconHandler>("UI2/Window/Inventory/InventoryHeroIcon");
				// With full hero data the icon shows level, accumulation, face sprite and id, and
				// takes the checked flag from the last argument.
				icon.UpdateFrom(null, mage, mageSpec, true);
				Assert.Equal(("Lv25", "+3", "Face_Hero_Mage", "3", true), (icon.LevelLabel.text, icon.AccumLabel.text, icon.FaceSprite.spriteName, icon.DebugIdLabel.text, icon.IsChecked));

				HeroData archer = GameInstance.Instance.PlayerData.HeroManager.FindById(2);
				icon.UpdateFrom(null, archer, GameInstance.Instance.HeroSpec.FindByName(archer.UniqueName), false);
				// An archer with no accumulation leaves the accumulation label empty rather than
				// showing "+0".
				Assert.Equal(("Lv8", "", false), (icon.LevelLabel.text, icon.AccumLabel.text, icon.IsChecked));
				// A spec without hero data falls back to level 1 and marks the debug label
				// "inactive".
				icon.UpdateFrom(null, null, mageSpec, false);
				Assert.Equal(("Lv1", "inactive"), (icon.LevelLabel.text, icon.DebugIdLabel.text));
				// With neither data nor spec, the icon is blanked and shows no level.
				icon.UpdateFrom(null, null, null, false);
				Assert.Equal(("Icon_Blank", ""), (icon.FaceSprite.spriteName, icon.LevelLabel.text));
				// Hero data without a spec is rejected. Assert.Throws<Exception> matches only that
				// exact type, not a subclass.
				Assert.Throws<Exception>(() => icon.UpdateFrom(null, mage, null, false));

				// The return value is the number the icon held before the call: checking with 4
				// returns 0, and unchecking then returns the 4 stored by the first call.
				Assert.Equal(0, icon.SetCheckedWithIndexNumber(true, 4));
				Assert.Equal(4, icon.SetCheckedWithIndexNumber(false, 0));
			}
		}

		[Fact]
		public void AHeroIconTapNeedsLeaveButALongPressPassesADimmedIcon()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				HeroData mage = GameInstance.Instance.PlayerData.HeroManager.FindById(3);
				var clicks = new HeroClicks();
				var icon = Open<InventoryHeroIconHandler>("UI2/Window/Inventory/InventoryHeroIcon");
				icon.UpdateFrom(clicks, mage, GameInstance.Instance.HeroSpec.FindByName(mage.UniqueName), false);
				// A few frames let the icon apply its disabled look before it is read.
				harness.Frames(0.05);
				Assert.Equal((false, Color.gray), (icon.IsButtonEnabled, icon.FaceSprite.color));

				// A short tap is dropped while CanClickHeroButton returns false.
				Tap(icon.ClickOnDragViewHandler.gameObject);
				Assert.Empty(clicks.LongPresses);
				// A 550 ms hold is still passed through while clicks are not allowed, as a long
				// press. That is why the log starts with true.
				Tap(icon.ClickOnDragViewHandler.gameObject, 550);
				clicks.Allow = true;
				// Once Allow is true, a short tap arrives as false, giving the log true, false.
				Tap(icon.ClickOnDragViewHandler.gameObject);
				Assert.Equal(new[] { true, false }, clicks.LongPresses);
			}
		}

		[Fact]
		public void AnAlchemyItemShowsTheRewardAndFollowsItsContext()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var item = Open<UiAlchemyAvailableItem>("UI2/Window/Alchemy/AlchemyAvailableItem");
				// The icon sprite is chosen from the spec's RewardItemIndex.
				var context = new InventoryIconContext<UiAlchemyAvailableData> { TargetData = new UiAlchemyAvailableData { Spec = new AlchemySpec { RewardItemIndex = 200011 } } };
				item.UpdateFrom(context);
				var longPresses = new List<bool>();
				item.Clicked += (available, isLongPress) => longPresses.Add(isLongPress);
				// These context changes are made after UpdateFrom. The assertion after the frames
				// shows the item picks them up, with the checked state, the inactive colour flag
				// and the grey icon all following.
				context.IsChecked = true;
				context.IsButtonColorActive = false;
				harness.Frames(0.1);
				Assert.Equal(("Icon_HealingPotion", true, false, Color.gray), (item.IconHandler.IconSprite.spriteName, item.IconHandler.CheckControl.IsChecked, item.IconHandler.IsButtonColorActive, item.IconHandler.IconSprite.color));
				// A plain tap reaches the Clicked event exactly once, as a non-long press.
				Tap(item.IconHandler.ButtonClickHandler.gameObject);
				Assert.Equal(new[] { false }, longPresses);

				// Clear resets the background to blank, hides the icon sprite and unchecks the
				// control.
				item.Clear();
				Assert.Equal(("Icon_Blank", false, false), (item.IconHandler.BackgroundSprite.spriteName, item.IconHandler.IconSprite.gameObject.activeSelf, item.IconHandler.CheckControl.IsChecked));
			}
		}

		[Fact]
		public void GrowthTipsOpenOnOneTipAndATapMovesTheFocusAndTheDescription()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The generator creates the control as a clone, so the control is looked up by its
				// "(Clone)" name.
				Open<GrowthTipControlGenerator>("UI2/Window/GrowthTip/GrowthTipControlGenerator");
				var control = harness.Find<GrowthTipControl>("GrowthTipControl(Clone)");
				Assert.Equal("Growth Tips", control.TitleLabel.text);
				Assert.Equal("Evolve heroes", Array.Find(control.ItemList, i => i.TipType == GrowthTipType.TranscendHero).ItemNameLabel.text);
				Assert.Equal(ConstString.UI_GrowthTipDesc_EquipCraft, Array.Find(control.DescPanelList, p => p.TipType == GrowthTipType.EvolveEquip).DescLabel.text);
				// On opening, exactly one description panel is active, and the item of the same
				// tip type holds the focus image.
				GrowthTipDescPanel shown = Array.Find(control.DescPanelList, p => p.gameObject.activeSelf);
				Assert.True(Array.Find(control.ItemList, i => i.TipType == shown.TipType).FocusImage.activeSelf);

				// Any item other than the shown one works. After its click, it alone has focus and
				// only its panel is active.
				GrowthTipItem other = Array.Find(control.ItemList, i => i.TipType != shown.TipType);
				other.OnClickedSelf();
				Assert.Equal(new[] { other }, Array.FindAll(control.ItemList, i => i.FocusImage.activeSelf));
				Assert.Equal(new[] { other.TipType }, Array.ConvertAll(Array.FindAll(control.DescPanelList, p => p.gameObject.activeSelf), p => p.TipType));
			}
		}

		[Fact]
		public void GuildItemsShowTheGuildsFloorLevelAndTheAttendanceTiers()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// Rows read the guild's level from GuildDataManager.Info, so the test waits for
				// the async fetch's callback to store it before building any row.
				GameInstance.Instance.Network.Guild.GetGuildInfo(info => GameInstance.Instance.PlayerData.GuildDataManager.Info = info);
				harness.RunUntil(() => GameInstance.Instance.PlayerData.GuildDataManager.Info != null);
				foreach (int level in new[] { 1, 2 })
				{
					var row = Open<BaseListItem>("UI2/Window/Guild/GuildFloorLevelAndDescriptionListItem");
					row.OnSetItemData(0, new GuildReinforceSpec { Class = level, GuildFloorType = GuildFloorType.MemberManage, ReinforceValue = 20, ReinforceDescriptionID = "GuildReinforce_MemberManage" });
					// The description comes from ReinforceDescriptionID filled with ReinforceValue
					// 20. The current-level indicator shows only on the row whose Class matches
					// the guild's level, which the assertion fixes at 1.
					Assert.Equal(("Lv." + level, "Up to 20 members", level == 1), (Text(row, "LevelLabel"), Text(row, "DescLabel"), row.transform.Find("CurrentLevelIndicator").gameObject.activeSelf));
				}

				var tiers = new List<GuildAttendSpec>();
				// The tiers are 1, 5 and 10 members, rewarding 2, 10 and 20 stamina. Index 2
				// therefore reads "10 members" and "x20".
				foreach (int members in new[] { 1, 5, 10 })
					tiers.Add(new GuildAttendSpec { AttendCheckedMembers = members, StaminaAmount = members * 2 });
				var list = Open<UiGuildAttendCheckRewardListItem>("UI2/Window/Guild/GuildAttendCheckRewardListItem");
				list.OnSetItemData(0, new UiGuildAttendCheckRewardListItem.Data { SpecGuildLevel = 2, SpecList = tiers });
				Assert.Equal(("Lv.2", "10 members", "x20"), (list.LevelLabel.text, list.ConditionLabel[2].text, list.RewardLabel[2].text));
				var reward = Open<UiGuildAttendReward>("UI2/Window/Guild/GuildAttendReward");
				// tiers[1] is the 5-member tier with 10 stamina. Both count labels show x10, and
				// the true argument shows the enabled group and hides the disabled one.
				reward.Init(tiers[1], true);
				Assert.Equal(("x10", "x10", "Check-ins: 5", true, false), (reward.EnableRewardCountLabel.text, reward.DisabledRewardCountLabel.text, reward.ConditionLabel.text, reward.EnabledGroup.activeSelf, reward.DisabledGroup.activeSelf));
			}
		}

		[Fact]
		public void CountingAnimatorsStepUpToTheirEndAndSkipWhatTheyCannotShow()
		{
			using (var harness = new GameHarness())
			{
				// These animators need no started game, so StartGame is not called.
				var exp = Open<UiExpEarningAnimator>("UI2/Common/ExpEarningAnimator");
				exp.StartAnimation(1234);
				harness.Frames(0.1);
				// After 0.1 s the label shows an intermediate step of 1100. A further second
				// brings it to the exact end value of 1234.
				Assert.Equal("Exp +1100", exp.TargetLabel.text);
				harness.Frames(1);
				Assert.Equal("Exp +1234", exp.TargetLabel.text);

				var point = Open<UiPointEarningAnimator>("UI2/Common/PointEarningAnimator");
				// A negative target is clamped: the label and GetValue both give 0 at once.
				point.StartAnimation(-3);
				Assert.Equal(("+0", 0), (point.TargetLabel.text, point.GetValue()));
				// The two-argument form starts from 1000 and counts up by 25. Its final label has
				// no plus sign, unlike the single-value form.
				point.StartAnimation(1000L, 25);
				harness.Frames(1);
				Assert.Equal("1025", point.TargetLabel.text);
				// On an inactive object the animator does not step: the final "+25" and value 25
				// are set immediately.
				point.gameObject.SetActive(false);
				point.StartAnimation(25);
				Assert.Equal(("+25", 25), (point.TargetLabel.text, point.GetValue()));
			}
		}

		[Fact]
		public void TweenersShrinkTheLabelThenRaiseAndFadeItAndPopTheLevelUpSprite()
		{
			using (var harness = new GameHarness())
			{
				var tweener = Open<UiExpEarningTweener>("UI2/Common/ExpEarningTweener");
				// The label starts scaled to 4 and then shrinks.
				tweener.StartAnimation(40);
				Assert.Equal(("+40 EXP", 4f), (tweener.ExpLabel.text, tweener.ExpLabel.transform.localScale.x));
				// After 1.2 s the label is back at scale 1, raised to y 36 and fully faded.
				harness.Frames(1.2);
				Assert.Equal((1f, 36f, 0f), (tweener.ExpLabel.transform.localScale.x, tweener.ExpLabel.transform.localPosition.y, tweener.ExpLabel.alpha));
				// A second animation starts from the same place, visible again.
				tweener.StartAnimation(50);
				Assert.Equal((0f, 1f), (tweener.ExpLabel.transform.localPosition.y, tweener.ExpLabel.alpha));
				harness.Frames(1.2);
				Assert.Equal((36f, 0f), (tweener.ExpLabel.transform.localPosition.y, tweener.ExpLabel.alpha));

				// The level-up sprite stays hidden until StartAnimation(true), then pops in and
				// settles at scale 1 within 0.7 s.
				var levelUp = Open<UiLevelUpSpriteAnimator>("UI2/Common/LevelUpSpriteAnimator");
				Assert.False(levelUp.LevelUpSprite.gameObject.activeSelf);
				levelUp.StartAnimation(true);
				harness.Frames(0.7);
				Assert.Equal((true, 1f), (levelUp.LevelUpSprite.gameObject.activeSelf, levelUp.LevelUpSprite.transform.localScale.x));
			}
		}

		[Fact]
		public void AValueSelectorStaysWithinItsBoundsAndGreysTheButtonAtEachEnd()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var counts = new List<int>();
				var selector = Open<ValueSelector>("UI2/Common/ValueSelector");
				// After this Init the count is 3 and the plus button is already greyed, so 3 is
				// the upper end here.
				selector.Init(1, 3, 5, counts.Add);
				Assert.Equal((3, "ui_btn_topbar_buy_off", "ui_btn_subtraction"), (selector.CurrentCount, selector.PlusButtonSprite.spriteName, selector.MinusButtonSprite.spriteName));
				// The plus click at the top does not change the count. The three minus clicks stop
				// at 1 and grey the minus button.
				selector.OnPlusButtonClicked();
				for (int i = 0; i < 3; ++i)
					selector.OnMinusButtonClicked();
				Assert.Equal((1, "ui_btn_topbar_buy", "ui_btn_subtraction_off"), (selector.CurrentCount, selector.PlusButtonSprite.spriteName, selector.MinusButtonSprite.spriteName));
				selector.Refresh(0, 10, 1);
				// Across all these calls, the callback log ends as 2, 1, 1.
				Assert.Equal(new[] { 2, 1, 1 }, counts);
			}
		}

		[Fact]
		public void SmallControlsTurnTheCameraShiftDepthsMakeSkillTexturesAndFillSelectRows()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var drag = Open<ViewDragHandler>("UI2/Common/ViewDragHandler");
				harness.Frames(0.05);
				Transform camera = MainUiConnector.Instance.CameraDragHandler.MainSceneCamera.transform;
				// The first drag arrives before any press and is ignored. Only the pressed drag
				// moves the camera, opposite to the drag: +5 gives -5, not -10.
				drag.gameObject.SendMessage("OnDrag", new Vector2(5, 0));
				drag.gameObject.SendMessage("OnPress", true);
				drag.gameObject.SendMessage("OnDrag", new Vector2(5, 0));
				Assert.Equal(-5f, camera.localPosition.x);

				var depths = new GameObject("Depths").AddComponent<UIWidgetDepthController>();
				var label = new GameObject("Label").AddComponent<UILabel>();
				label.depth = 3;
				label.transform.parent = depths.transform;
				harness.Frames(0.05);
				// The base is added to the label's original depth 3 each time, not stacked.
				// Setting 100 and then 50 leaves 53 rather than 153.
				depths.SetBaseDepth(100);
				depths.SetBaseDepth(50);
				Assert.Equal(53, label.depth);

				var cameras = Open<CharacterSkillCameraControl>("UI2/Common/CharacterSkillCamera");
				// Texture 1 is the same object as camera 1's render target, so the UI shows what
				// that camera draws.
				Assert.Equal(("720_1280", true), (cameras.Textures[1].mainTexture.name, cameras.Textures[1].mainTexture == cameras.Cameras[1].targetTexture));

				var owned = Open<UISelectBoxListItem>("UI2/Common/SelectBoxListItem");
				// These four Init calls cover the forms the row accepts: an item the account holds
				// (count 2), an item it lacks (red "No item to use"), a gem cost, and a null item,
				// which shows the ad offer with the icon hidden.
				owned.Init(new ItemInstance { BaseItemIndex = 300001 });
				var missing = Open<UISelectBoxListItem>("UI2/Common/SelectBoxListItem");
				missing.Init(new ItemInstance { BaseItemIndex = 300002 });
				var gem = Open<UISelectBoxListItem>("UI2/Common/SelectBoxListItem");
				gem.Init(CostType.Gem, 30);
				var ad = Open<UISelectBoxListItem>("UI2/Common/SelectBoxListItem");
				ad.Init((ItemInstance)null);
				Assert.Equal(("Rebirth Stone", "Icon_RebirthStone", "2"), (owned.TextLabel.text, owned.IconHolder.Icon.IconSprite.spriteName, owned.IconHolder.Icon.CountLabel.text));
				Assert.Equal(("No item to use", new Color(1f, 0f, 0f)), (missing.TextLabel.text, missing.TextLabel.color));
				Assert.Equal(("Use 30 gems", "30"), (gem.TextLabel.text, gem.IconHolder.Icon.OtherItemIconControl.CountLabel.text));
				Assert.Equal(("Watch an ad to revive", false), (ad.TextLabel.text, ad.IconHolder.Icon.gameObject.activeSelf));
			}
		}

		[Fact]
		public void TheTutorialSkillTapFiresOnlyForAShortTapOrAReleaseByDisabling()
		{
			using (var harness = new GameHarness())
			{
				int done = 0;
				var tutorial = new TutorialData();
				// One action is added at index 0. Index 1 has none, so GetSequenceAction returns
				// null for it.
				tutorial.AddSequenceAction(() => done++);
				Assert.Null(tutorial.GetSequenceAction(1));

				var activator = Open<TutorialHeroSkillActivator>("UI2/Tutorial/TutorialHeroSkillActivator");
				activator.ShowSkillActivator(activator.SkillButton, tutorial.GetSequenceAction(0));
				activator.gameObject.SendMessage("OnPress", true);
				// A 350 ms hold before release does not count as a tap. The action does not run,
				// the arrow stays and the skill is still usable.
				Thread.Sleep(350);
				activator.gameObject.SendMessage("OnPress", false);
				Assert.Equal((0, true, true), (done, activator.TutorialArrow.gameObject.activeSelf, activator.SkillButton.HasUsableSkill));
				// An immediate press and release runs the action once, hides the arrow and uses
				// the skill.
				activator.gameObject.SendMessage("OnPress", true);
				activator.gameObject.SendMessage("OnPress", false);
				Assert.Equal((1, false, false), (done, activator.TutorialArrow.gameObject.activeSelf, activator.SkillButton.HasUsableSkill));

				var second = Open<TutorialHeroSkillActivator>("UI2/Tutorial/TutorialHeroSkillActivator");
				second.ShowSkillActivator(second.SkillButton, tutorial.GetSequenceAction(0));
				second.gameObject.SendMessage("OnPress", true);
				// Disabling the skill between press and release makes the release run the shared
				// action again, bringing done to 2.
				second.SkillButton.StatusController.SetSkillDisabled();
				second.gameObject.SendMessage("OnPress", false);
				Assert.Equal((2, false), (done, second.TutorialArrow.gameObject.activeSelf));
			}
		}

		[Fact]
		public void TheSuddenDeathBannerLoadsItsTexturesFromTheBundlesAndShowsAndHidesItsContents()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var banner = Open<ArenaBattleSuddenDeathUIComponents>("UI2/Arena/ArenaBattleSuddenDeathUI");
				// Init loads the four textures from bundles. A tenth of a second of frames lets
				// them arrive before their names are checked.
				banner.Init();
				harness.Frames(0.1);
				Assert.Equal(("ui_img_pvp_sudden1", "ui_img_pvp_sudden2", "ui_img_pvp_sudden_deco", "ui_img_pvp_sudden_deco"),
					(banner.TextTextureBase.mainTexture.name, banner.TextTextureGlow.mainTexture.name, banner.DecoL.mainTexture.name, banner.DecoR.mainTexture.name));
				Assert.Equal("Sudden death: from minute 50 every hit deals 200% damage.", banner.DescriptionLabel.text);
				banner.Hide();
				Assert.False(banner.Contents.activeSelf);
				banner.Show();
				Assert.True(banner.Contents.activeSelf);
			}
		}
	}
}
