/*
 * Names the eight seats, Seat0 to Seat7, which take the values 0 to 7.
 */
namespace GameProtocol
{
    public class Enum_Player
    {
        public enum PlayerIndex { Seat0, Seat1, Seat2, Seat3, Seat4, Seat5, Seat6, Seat7 }
    }
}
