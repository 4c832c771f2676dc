/// <summary>
/// Holds three game mode display names in a fixed, index-ordered array.
/// </summary>
public class GameModeList{
	public string[] ModeNames = { "暗夜杀人机练习", "暗夜杀组队游戏", "暗夜杀八人对战" };
}
