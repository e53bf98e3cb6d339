/*
 * Runs active skills for arena heroes, with checks on mana and a single busy flag. The constructor
 * pairs each hero with a mana gauge, and heroes without one are rejected later with a logged
 * error. TryExecuteSkill checks the skill limit, the mana and the flag, then starts ExecuteSkill
 * on the dungeon controller. ExecuteSkill waits one frame and checks again that the skill is
 * usable. It then uses the skill, spends the mana and keeps the flag set until the skill ends.
 */
using System.Collections;
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using LinqTools;

namespace Assets._02.Scripts.Arena
{
    internal class ArenaSkillExecutor
    {
        private ArenaBattleDungeonController dungeonController;
        private ArenaPlayerInfo playerInfo;
        private List<HeroData> heroes;
        /// <summary>
        /// Contains only heroes that have a matching gauge. A hero listed twice with a gauge would
        /// make Add throw.
        /// </summary>
        private Dictionary<HeroData, ManaGauge> manaGaugeMap;

        /// <summary>
        /// One flag is shared by all heroes, so only one skill runs at a time.
        /// </summary>
        private bool isSkillUsing;

        public ArenaSkillExecutor(
            ArenaBattleDungeonController dungeonController,
            ArenaPlayerInfo playerInfo,
            List<HeroData> heroes,
            List<ManaGauge> manaGauges)
        {
            this.dungeonController = dungeonController;
            this.playerInfo = playerInfo;
            this.heroes = heroes;

            manaGaugeMap = new Dictionary<HeroData, ManaGauge>();

            for (int i = 0; i < heroes.Count; i++)
            {
                // Picks the first gauge whose TargetHero is this hero.
                var manaGague = manaGauges.FirstOrDefault(x => x.TargetHero == heroes[i]);

                if (manaGague != null)
                {
                    manaGaugeMap.Add(heroes[i], manaGague);
                }
            }
        }

        public void TryExecuteSkill(HeroData hero)
        {
            ManaGauge manaGauge;

            if (!manaGaugeMap.TryGetValue(hero, out manaGauge))
            {
                DebugLath.LogError("No such hero on PVP Skill Excutor : " + hero.Actor.name);

                return;
            }

            // A hero limited from skills is skipped without logging anything.
            if (hero.Actor.Is(LimitedAction.Skill))
            {
                return;
            }

            if (manaGauge.HasEnoughMana(hero.ActiveSkillController.GetRequiredManaCount()) && !isSkillUsing)
            {
                dungeonController.StartCoroutine(ExecuteSkill(hero, manaGauge));
            }
        }

        private IEnumerator ExecuteSkill(HeroData hero, ManaGauge manaGauge)
        {
            // The busy flag is set before waiting for the next frame, so a second call in the same
            // frame is dropped at the check in TryExecuteSkill.
            isSkillUsing = true;

            yield return null;

            // If the skill stopped being usable during the waited frame, no mana is spent and the
            // flag is cleared.
            if (hero.Actor.Status.IsActiveSkillUsable)
            {
                hero.ActiveSkillController.UseSkill();
                manaGauge.UseMana(hero.ActiveSkillController.GetRequiredManaCount());

                // The flag stays set while the skill plays, which blocks every other hero.
                while (hero.Actor.Status.IsUsingActiveSkill)
                {
                    yield return null;
                }
            }

            isSkillUsing = false;

            yield return null;
        }
    }
}
