/*
 * Matchmaking models; MatchStartModel declares no fields at all.
 */
using System.Collections.Generic;

namespace GameProtocol.model.match
{
    public class MatchInfoModel { public SConst.GameType GameType; public List<int> Team; public int RoomId; public int MaxPlayer; }
    public class MatchStartModel { }
}
