/// <summary>
/// The build's distribution channel, read through ServiceLocator.Build. No channel is set here.
/// </summary>
public class BuildInfo
{
    public string Channel = string.Empty;

    public string GetChannel()
    {
        return Channel;
    }
}
