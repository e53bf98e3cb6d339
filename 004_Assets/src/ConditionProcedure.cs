/*
 * Keeps a static table of status conditions and uses it to apply and remove them on a HeroActor.
 * The static constructor fills one StateClass per registered condition, and the public Add and
 * Remove look the entry up by the condition's power-of-two exponent. Add checks blocking
 * conditions and immunity, spawns the effect and runs enter only on first application, then flags
 * the condition and scales animation speed. Remove undoes the speed change, and runs leave and
 * removes the effect only once the defender no longer reports the condition.
 */
using System;
using Inn.Network.API.Definitions.Buff;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

public class ConditionProcedure
{
	/// <summary>
	/// One table row: the immunity that blocks the condition, conditions in up that block it while
	/// active, a hidden prefab cloned for its visual (null for none), where the clone goes, and the
	/// callbacks for first entry and final exit.
	/// </summary>
	private class StateClass
	{
		public ImmuneType immune;

		public UnusualCondition up;

		public UnusualCondition down;

		public GameObject prefebObject;

		public Vector3 effectOffset;

		public bool effectOnHead;

		public Action<HeroActor, HeroActor> enter;

		public Action<HeroActor> leave;

		public StateClass(ImmuneType immune, UnusualCondition up, UnusualCondition down, GameObject prefebObject, Vector3 effectOffset, bool effectOnHead, Action<HeroActor, HeroActor> enter, Action<HeroActor> leave)
		{
			this.immune = immune;
			this.up = up;
			this.down = down;
			this.prefebObject = prefebObject;
			this.effectOffset = effectOffset;
			this.effectOnHead = effectOnHead;
			this.enter = enter;
			this.leave = leave;
		}
	}

	/// <summary>
	/// Slots for conditions not registered in the static constructor stay null.
	/// </summary>
	private static StateClass[] list;

	/// <summary>
	/// Runs on first use of the class, so GameInstance.Instance.CommonEffectManager must already be
	/// usable, since every named effect is loaded here. The array length is the exponent of
	/// UnusualCondition.Max, so each registered condition needs a smaller exponent. Thorn and
	/// Frenzy pass an empty name and get no visual.
	/// </summary>
	static ConditionProcedure()
	{
		list = new StateClass[ConvertIndex(UnusualCondition.Max)];
		Add(UnusualCondition.Stun, ImmuneType.Stun, UnusualCondition.None, UnusualCondition.None, "fx_stun_01/fx_stun_01", new Vector3(0f, 0.4f, 0f), effectOnHead: true, AddStun, RemoveStun);
		Add(UnusualCondition.Petrify, ImmuneType.Petrify, UnusualCondition.None, UnusualCondition.None, "fx_petrification_01/fx_petrification_01", Vector3.zero, effectOnHead: true, AddPetrify, RemovePetrify);
		Add(UnusualCondition.Freezing, ImmuneType.Freezing, UnusualCondition.None, UnusualCondition.None, "fx_freeze_01/fx_freeze_01", new Vector3(0f, 0.1f, 0f), effectOnHead: false, AddFreezing, RemoveFreezing);
		Add(UnusualCondition.Confusion, ImmuneType.Confusion, UnusualCondition.None, UnusualCondition.None, "fx_chaos_01/fx_chaos_01", Vector3.zero, effectOnHead: true, AddConfusion, RemoveConfusion);
		Add(UnusualCondition.Silence, ImmuneType.Silence, UnusualCondition.None, UnusualCondition.None, "fx_silence_01/fx_silence_01", Vector3.zero, effectOnHead: true, AddSilence, RemoveSilence);
		Add(UnusualCondition.Aggro, ImmuneType.Aggro, UnusualCondition.None, UnusualCondition.ClearAggro, "fx_aggro_01/fx_aggro_01", Vector3.zero, effectOnHead: true, AddAggro, RemoveAggro);
		Add(UnusualCondition.ClearAggro, ImmuneType.ClearAggro, UnusualCondition.None, UnusualCondition.Aggro, "fx_aggro_02/fx_aggro_02", Vector3.zero, effectOnHead: true, AddClearAggro, RemoveClearAggro);
		Add(UnusualCondition.Poison, ImmuneType.Poison, UnusualCondition.None, UnusualCondition.None, "fx_toxic_01/fx_toxic_01", new Vector3(0f, 0.1f, 0f), effectOnHead: false, AddPoison, RemovePoison);
		Add(UnusualCondition.Burn, ImmuneType.Burn, UnusualCondition.None, UnusualCondition.None, "fx_burn_01/fx_burn_01", new Vector3(0f, 0.1f, 0f), effectOnHead: false, AddBurn, RemoveBurn);
		Add(UnusualCondition.Bleed, ImmuneType.Bleed, UnusualCondition.None, UnusualCondition.None, "fx_bleed_01/fx_bleed_01", Vector3.zero, effectOnHead: true, AddBleed, RemoveBleed);
		Add(UnusualCondition.Thorn, ImmuneType.Thorn, UnusualCondition.None, UnusualCondition.None, string.Empty, Vector3.zero, effectOnHead: false, AddThorn, RemoveThorn);
		Add(UnusualCondition.Frenzy, ImmuneType.Frenzy, UnusualCondition.None, UnusualCondition.None, string.Empty, Vector3.zero, effectOnHead: false, AddFury, RemoveFury);
	}

	public static void Add(HeroActor defender, HeroActor attacker, BuffSpec buffSpec)
	{
		UnusualCondition conditionType = buffSpec.ConditionType;
		// A zero condition type means the buff carries no condition, so nothing happens.
		if (conditionType != 0)
		{
			StateClass item = GetItem(conditionType);
			// An active condition from the up set or the matching immunity makes the whole buff a
			// no-op, including its speed change.
			if (!defender.Or(item.up) && !defender.Is(item.immune))
			{
				// Reapplying a condition that is already active skips the effect and enter, and
				// only repeats On and the speed change.
				if (!defender.Is(conditionType))
				{
					CreateEffect(defender, conditionType);
					item.enter(defender, attacker);
				}
				defender.On(conditionType);
				// Zero means no change and also avoids dividing by zero. Remove multiplies by the
				// same factor: with speed 1.0 and factor 2, Add gives 0.5 and Remove gives 0.5 * 2
				// = 1.0 again.
				if (buffSpec.AnimationSpeed != 0f)
				{
					defender.SetAnimSpeed(defender.CurrentActorSpeed / buffSpec.AnimationSpeed);
				}
			}
		}
	}

	public static void Remove(HeroActor defender, BuffSpec buffSpec)
	{
		UnusualCondition conditionType = buffSpec.ConditionType;
		// Removing a condition the defender lacks does nothing, so the speed is not multiplied
		// back.
		if (conditionType != 0 && defender.Is(conditionType))
		{
			defender.Off(conditionType);
			if (buffSpec.AnimationSpeed != 0f)
			{
				defender.SetAnimSpeed(defender.CurrentActorSpeed * buffSpec.AnimationSpeed);
			}
			// Off runs first and Is is checked again, so leave and effect removal happen only when
			// the condition is no longer reported after Off.
			if (!defender.Is(conditionType))
			{
				StateClass item = GetItem(conditionType);
				RemoveEffect(defender, conditionType, item.prefebObject);
				item.leave(defender);
			}
		}
	}

	/// <summary>
	/// The loaded prefab is deactivated so it serves as a hidden template; CreateEffect activates
	/// each clone. A missing or non-GameObject asset leaves the prefab null, which drops the visual
	/// but keeps the callbacks.
	/// </summary>
	private static void Add(UnusualCondition key, ImmuneType immune, UnusualCondition up, UnusualCondition down, string effectName, Vector3 effectOffset, bool effectOnHead, Action<HeroActor, HeroActor> enter, Action<HeroActor> leave)
	{
		GameObject gameObject = null;
		if (!string.IsNullOrEmpty(effectName))
		{
			UnityEngine.Object effectBaseSource = GameInstance.Instance.CommonEffectManager.GetEffectBaseSource(effectName);
			gameObject = (effectBaseSource as GameObject);
		}
		if (gameObject != null)
		{
			gameObject.gameObject.SetActive(value: false);
		}
		list[ConvertIndex(key)] = new StateClass(immune, up, down, gameObject, effectOffset, effectOnHead, enter, leave);
	}

	private static StateClass GetItem(UnusualCondition key)
	{
		return list[ConvertIndex(key)];
	}

	/// <summary>
	/// Returns the power-of-two exponent of the value, truncated by the int cast: 1 gives 0, 8
	/// gives 3.
	/// </summary>
	private static int ConvertIndex(UnusualCondition key)
	{
		return (int)Math.Log((int)key, 2.0);
	}

	private static void CreateEffect(HeroActor defender, UnusualCondition condition)
	{
		StateClass item = GetItem(condition);
		// Rows without a prefab get no visual; RemoveEffect skips the same case, so adding and
		// removing stay paired.
		if (item != null && !(item.prefebObject == null))
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(item.prefebObject);
			ActorMaterailShaderRestoreProcedure.RestoreShader(gameObject);
			gameObject.gameObject.SetActive(value: true);
			if (item.effectOnHead)
			{
				gameObject.transform.parent = defender.actionControl.boxConnector.IndicatorPos.transform;
			}
			else
			{
				gameObject.transform.parent = defender.transform;
			}
			// Set after parenting so the offset is relative to the new parent: Stun sits 0.4 above
			// the indicator point, Freezing 0.1 above the actor root.
			gameObject.transform.localPosition = item.effectOffset;
			defender.AddEffect(condition, gameObject);
		}
	}

	private static void RemoveEffect(HeroActor defender, UnusualCondition condition, GameObject prefebObject)
	{
		if (!(prefebObject == null))
		{
			defender.RemoveEffect(condition);
		}
	}

	private static void AddStun(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// A downed actor keeps its Down state, but its tactics are still suspended.
			if (defender.actorState.type != HeroActorStateType.Down)
			{
				defender.ChangeState(HeroActorStateType.Stun);
			}
			if (!(defender.Tactics == null))
			{
				defender.Tactics.SuspendTactics();
			}
		}
	}

	private static void RemoveStun(HeroActor defender)
	{
		if (!(defender == null))
		{
			if (defender.Tactics != null)
			{
				defender.Tactics.ResumeTactics();
			}
			// Standing restarts only for actors that are not down, as in AddStun.
			if (defender.actorState.type != HeroActorStateType.Down && defender.moveControl != null)
			{
				defender.moveControl.StartStand();
			}
		}
	}

	private static void AddConfusion(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// Flags the condition, clears the target and starts tactics again through HeroData;
			// RemoveConfusion repeats this after clearing the flag.
			defender.On(UnusualCondition.Confusion);
			defender.TargetChange(null);
			defender.Tactics.StopTactics();
			defender.HeroData.StartTactics();
		}
	}

	private static void RemoveConfusion(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.Off(UnusualCondition.Confusion);
			defender.TargetChange(null);
			defender.Tactics.StopTactics();
			defender.HeroData.StartTactics();
		}
	}

	private static void AddSilence(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// Silence blocks skills through the Skill action limit, which Petrify also sets.
			defender.On(LimitedAction.Skill);
		}
	}

	private static void RemoveSilence(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.Off(LimitedAction.Skill);
		}
	}

	private static void AddPetrify(HeroActor defender, HeroActor attacker)
	{
		// Without Tactics the whole enter step is skipped, including the petrify look and skill
		// limit.
		if (!(defender == null) && !(defender.Tactics == null))
		{
			defender.Tactics.SuspendTactics();
			defender.PlayAnimation(isPlay: false);
			defender.WearPetrify();
			defender.On(LimitedAction.Skill);
		}
	}

	private static void RemovePetrify(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.PlayAnimation(isPlay: true);
			defender.RemovePetrify();
			if (defender.Tactics != null)
			{
				defender.Tactics.ResumeTactics();
			}
			defender.Off(LimitedAction.Skill);
		}
	}

	private static void AddSlumber(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// Enters the Slumber state without the Down check that AddStun makes.
			defender.ChangeState(HeroActorStateType.Slumber);
			if (defender.Tactics != null)
			{
				defender.Tactics.SuspendTactics();
			}
		}
	}

	private static void RemoveSlumber(HeroActor defender)
	{
		if (!(defender == null))
		{
			if (defender.Tactics != null)
			{
				defender.Tactics.ResumeTactics();
			}
			if (defender.moveControl != null)
			{
				defender.moveControl.StartStand();
			}
		}
	}

	private static void AddBind(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.On(LimitedAction.Move);
		}
	}

	private static void RemoveBind(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.Off(LimitedAction.Move);
		}
	}

	private static void AddAggro(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// An actor that is mid-attack keeps its active tactics as the preemptive one;
			// otherwise its tactics restart at once. AddClearAggro does the same.
			if (defender.actorState.IsAttacking())
			{
				if (defender.Tactics != null)
				{
					defender.Tactics.SetPreemptiveTactics(defender.Tactics.ActiveTactics);
				}
			}
			else if (defender.Tactics != null)
			{
				defender.Tactics.RestartTactics();
			}
		}
	}

	private static void RemoveAggro(HeroActor defender)
	{
		// DebugLath.Log does nothing, so leaving Aggro changes no actor state.
		DebugLath.Log("Aggro removed");
	}

	private static void AddClearAggro(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			DebugLath.Log("Clear Aggro added");
			if (defender.actorState.IsAttacking())
			{
				if (defender.Tactics != null)
				{
					defender.Tactics.SetPreemptiveTactics(defender.Tactics.ActiveTactics);
				}
			}
			else if (defender.Tactics != null)
			{
				defender.Tactics.RestartTactics();
			}
		}
	}

	private static void RemoveClearAggro(HeroActor defender)
	{
		DebugLath.Log("Clear Aggro removed");
	}

	private static void AddFreezing(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			// Freezing, Poison, Burn and Frenzy pair a Wear call with the flag and undo both on
			// removal; Bleed and Thorn only set or clear the flag.
			defender.WearFreezing();
			defender.On(UnusualCondition.Freezing);
		}
	}

	private static void RemoveFreezing(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.RemoveFreezing();
			defender.Off(UnusualCondition.Freezing);
		}
	}

	private static void AddPoison(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.WearPoison();
			defender.On(UnusualCondition.Poison);
		}
	}

	private static void RemovePoison(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.RemovePoison();
			defender.Off(UnusualCondition.Poison);
		}
	}

	private static void AddBurn(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.WearBurn();
			defender.On(UnusualCondition.Burn);
		}
	}

	private static void RemoveBurn(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.RemoveBurn();
			defender.Off(UnusualCondition.Burn);
		}
	}

	private static void AddBleed(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.On(UnusualCondition.Bleed);
		}
	}

	private static void RemoveBleed(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.Off(UnusualCondition.Bleed);
		}
	}

	private static void AddThorn(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.On(UnusualCondition.Thorn);
		}
	}

	private static void RemoveThorn(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.Off(UnusualCondition.Thorn);
		}
	}

	private static void AddFury(HeroActor defender, HeroActor attacker)
	{
		if (!(defender == null))
		{
			defender.WearFury();
			defender.On(UnusualCondition.Frenzy);
		}
	}

	private static void RemoveFury(HeroActor defender)
	{
		if (!(defender == null))
		{
			defender.RemoveFury();
			defender.Off(UnusualCondition.Frenzy);
		}
	}
}
