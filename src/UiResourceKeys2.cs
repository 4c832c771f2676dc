/// <summary>
/// Holds constant string keys for the logon and main UI backgrounds.
/// </summary>
public class UiResourceKeys2
{
    public const string LogonBackgroundKey = "UI_LOGON_BG";
    public const string MainBackgroundKey = "UI_MAIN_BG";
}
