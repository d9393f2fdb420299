// Plain stand-in for game 6's table server, which this project does not hold: keeps what the server would
// report for the seat (its chips and the player's cash) and counts the saves the seat sends.
namespace Game6
{
    public class Game6Server
    {
        static Game6Server mInstance;

        public static Game6Server GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new Game6Server();
            }
            return mInstance;
        }

        public int MyUserSGCount { get; set; }

        public long MyUserCash { get; set; }

        public int SaveAsBetCount { get; private set; }

        public void SendSaveAsBet()
        {
            SaveAsBetCount++;
        }
    }
}
