using Assets._02.Scripts.GameRoom.GameRoomGuest;
using gartaVel.Engine.Time;

/// <summary>
/// The "new" marks of the inn's menu. The game room's mark is shown while a hero's play on a game
/// machine is done and not yet completed.
/// </summary>
public static class MenuItemNewIconControlProcedure
{
    /// <summary>
    /// Sets the game room's mark now and again when each play in progress is done.
    /// </summary>
    public static void UpdateGameRoomGuest()
    {
        foreach (GameMachine gameMachine in GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor())
        {
            if (gameMachine.User != null)
            {
                GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(gameMachine.FinishTime, () => UpdateGameRoomNewIcon(0));
            }
        }
        UpdateGameRoomNewIcon(0);
    }

    /// <summary>
    /// The hero's work is being ended (completed or cancelled): it no longer counts for the marks.
    /// </summary>
    public static void RemoveWork(long heroInstanceID)
    {
        UpdateGameRoomNewIcon(heroInstanceID);
    }

    private static void UpdateGameRoomNewIcon(long removedHeroInstanceID)
    {
        UTCDateTime now = TimeManager.Now;
        bool hasDonePlay = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor().Exists(gameMachine =>
            gameMachine.User != null && gameMachine.User.InstanceID != removedHeroInstanceID && gameMachine.FinishTime <= now);
        MenuPanel.Instance.GameRoomNewIcon.SetActive(hasDonePlay);
    }
}
