/*
 * Static fields share session flags, the game type and two texts across the whole program.
 */
using GameProtocol;

public static class GameSessionState
{
    public static bool IsReady;

    public static bool IsActive;

    public static SConst.GameType CurrentGameType;

    /// <summary>
    /// Both texts start empty rather than null until something assigns them.
    /// </summary>
    public static string PrimaryText = string.Empty;

    public static string SecondaryText = string.Empty;
}
