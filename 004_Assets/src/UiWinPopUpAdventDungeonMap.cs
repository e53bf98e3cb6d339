/*
 * Opens the advent dungeon map popup only while the advent status is Dungeon. Otherwise Create
 * shows a notification and returns null, so callers must check the result. Init reads the current
 * advent spec to get the map's localized name and sprite. It also starts the countdown to the
 * dungeon finish time and initializes every flag with the current group id.
 */
using UnityEngine;
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

public class UiWinPopUpAdventDungeonMap : UiWindow
{
    public UISprite AdventWorldMap;
    public UILabel AdventWorldNameLabel;

    public List<UiAdventDungeonFlag> DungeonFlags;
    public AdventRemainTimeControl TimeController;

    AdventSpec adventSpec;

    public static UiWinPopUpAdventDungeonMap Create()
    {
        // In this case no window is pushed and callers get null instead of a window.
        if (GameInstance.Instance.AdventSpecManager.AdventDungeonStatus != AdventStatus.Dungeon)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_AdventDungeonNotOpenedMsg);
            return null;
        }

        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/AdventDungeon/WinPopUpAdventDungeonMap")
            as UiWinPopUpAdventDungeonMap;

        ui.Init();
        ui.Show();

        return ui;
    }

    void Init()
    {
        adventSpec = GameInstance.Instance.AdventSpecManager.CurrentSpec;
        TimeController.Init(GameInstance.Instance.AdventSpecManager.FinishDungeonTime);

        // The map name is a key that is resolved through the advent language table, not displayed
        // directly.
        AdventWorldNameLabel.text = GameInstance.Instance.AdventLang.FindByName(adventSpec.AdventMapName);
        AdventWorldMap.spriteName = adventSpec.AdventMapImage;

        // Every flag gets the same group id.
        foreach (var flag in DungeonFlags)
        {
            flag.Init(GameInstance.Instance.AdventSpecManager.AdventGroupID);
        }
    }
}
