using gartaVel.Engine.Time;

namespace Assets._02.Scripts.GameRoom.GameRoomGuest
{
    /// <summary>
    /// One game machine of the game room, by its index, and the hero playing on it from when until
    /// when; no user while it is free.
    /// </summary>
    public class GameMachine
    {
        public GameRoom_01_Actor Gameroom { get; private set; }
        public int Index { get; private set; }

        public HeroData User { get; private set; }
        public UTCDateTime StartTime { get; private set; }
        public UTCDateTime FinishTime { get; private set; }

        public GameMachine(GameRoom_01_Actor gameroom, int index)
        {
            this.Gameroom = gameroom;
            this.Index = index;
        }

        public void SetUser(HeroData user, UTCDateTime startTime, UTCDateTime finishTime)
        {
            this.User = user;
            this.StartTime = startTime;
            this.FinishTime = finishTime;
        }

        public void Clear()
        {
            this.User = null;
            this.StartTime = UTCDateTime.MinValue;
            this.FinishTime = UTCDateTime.MinValue;
        }
    }
}
