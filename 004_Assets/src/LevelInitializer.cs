/*
 * Builds the player's levels from server level info as coroutines and attaches each level's base
 * UI once its build finishes. BuildLevelInstance registers a LevelData as pending in a shared
 * dictionary, places it, sets up its NPCs, then marks it done. WaitForLevelBuildAndAttachUI polls
 * that dictionary every frame, so the build must register its entry before the waiter's first
 * check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Inn.Base.Common;
using Hive;
using Inn.Network.API.Definitions;
using LinqTools;
using Inn.Enums;
using Directory = System.IO.Directory;

/// <summary>
/// 게임 시작시 생성되는 레벨을 초기화한다.
/// </summary>
public class LevelInitializer
{
    public LevelInitializer() { }

    /// <summary>
    /// Maps each level under construction to whether its build has finished.
    /// </summary>
    Dictionary<LevelData, bool> buildDoneLevels = new Dictionary<LevelData, bool>();

    public IEnumerator InitLevelBottomDeco(GameInitializer gameInitializer)
    {
        yield return GameInstance.Instance.LevelActorManager.StartCoroutine(GameInstance.Instance.PlayerData.LevelManager.AddInnDecoration(0));
        // Advances the loading bar by 2 only after the decoration coroutine completes.
        GameInstance.Instance.GlobalObjects.MainUiConnector.LoadingScreen.AddCurrentLoadingValue(2);
    }

    public IEnumerator BuildLevelInstance(PacketInfo.LevelInfo info, bool hasFloor)
    {
        var GameInstance = global::GameInstance.Instance;
        var lvData = new LevelData();
        lvData.InstanceID = info.InstanceID;

        lvData.Spec = GameInstance.LevelSpec.FindByName(info.SpecName);
        lvData.Name = lvData.Spec.UniqueName;
        lvData.Level = info.Level;
        lvData.Status.RawFlag = info.RawStatusFlag;

        // Registered as pending before the first yield, so a waiter polling in a later frame finds
        // the entry.
        buildDoneLevels[lvData] = false;
        if (hasFloor)
        {
            yield return global::GameInstance.Instance.LevelActorManager.StartCoroutine(GameInstance.PlayerData.LevelManager.AddLevelDataExplicitlyAt(lvData, info.floor));
        }
        else
        {
            yield return global::GameInstance.Instance.LevelActorManager.StartCoroutine(GameInstance.PlayerData.LevelManager.AddLevelDataAtTop(lvData));
        }

        // npc level용 ActorController 설정
        yield return global::GameInstance.Instance.ActorController.StartCoroutine(GameInstance.PlayerData.LevelManager.InitNPCs(lvData));

        // Set only after both placement and NPC setup have completed.
        buildDoneLevels[lvData] = true;
    }

    public IEnumerator WaitForLevelBuildAndAttachUI(PacketInfo.LevelInfo info)
    {
        var levelSpec = GameInstance.Instance.LevelSpec.FindByName(info.SpecName);
        while (true)
        {
            // Matches by spec reference, not InstanceID, so if two pending levels share a spec,
            // whichever is enumerated first is taken.
            var lvData = buildDoneLevels.Keys.FirstOrDefault(x => (object)x.Spec == (object)levelSpec);
            bool done = buildDoneLevels[lvData];
            if(done)
            {
                UiProcedure.AttachLevelBaseUI(lvData);
                // Removing the entry lets a later level with the same spec be matched.
                buildDoneLevels.Remove(lvData);
                break;
            }
            yield return null;
        }
    }
}
