/*
 * Process marks friend and monster actors as being in battle. It then enables the skill buttons
 * and marks the level section as in battle.
 */
using System.Collections.Generic;

namespace Assets._02.Scripts.Arena
{
    public class EventArenaBattleDungeonStartBattle : EventDungeonStartBattle
    {
        public EventArenaBattleDungeonStartBattle(StageData stage, List<HeroActor> waveMonster)
            : base (stage, waveMonster)
        {
        }

        public override void Process(GameInstance gInstance)
        {
            SetBattleStatusOfFriendActors();
            SetBattleStatusOfMonsterActors();

            // The UI controller is looked up from the stage's type, not held by this event.
            ModuleDungeonControllerProcedure.DungeonControllerByStageType(
                TargetStage.StageSpec.Type)
                    .GetUIController().PlayingUI.BattleUIController.EnableSkillButtons();

            TargetStage.LevelData.Status.SetIsSectionInBattle(true);
        }
    }
}
