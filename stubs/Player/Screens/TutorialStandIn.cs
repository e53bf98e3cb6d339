// Stand-in for the dungeon tutorial (not in the first commit): points its arrow at a hero's skill button and waits for the tap.
using UnityEngine;

namespace Player.Screens
{
	static class TutorialStandIn
	{
		/// <summary>call TutorialStandIn.ShowSkillTap: the step ends (logged) when the skill is used by a short tap.</summary>
		static void ShowSkillTap()
		{
			TutorialHeroSkillActivator activator = CommonProcedure.CreateInstance<TutorialHeroSkillActivator>("UI2/Tutorial/TutorialHeroSkillActivator");
			activator.ShowSkillActivator(activator.SkillButton, () => Debug.Log("Tutorial: the skill step is done"));
		}
	}
}
