/*
 * Lists game modes; Challenge and the modes after it count up implicitly from 3.
 */
namespace GameProtocol
{
    public class SConst
    {
        public enum GameType { StandAlone = 0, OnLine = 1, ActivityGames = 2, Challenge, Chapter2, Classic, Draft, Identification, Vampire }
    }
}
