/// <summary>
/// Pairs a resource kind with a label; defaults are PREFAB and empty.
/// </summary>
public class SpawnRecord
{
    public UiTextConfig.ResourceKind Kind = UiTextConfig.ResourceKind.PREFAB;
    public string Label = string.Empty;

    public SpawnRecord()
    {
    }

    public SpawnRecord(UiTextConfig.ResourceKind kind, string label)
    {
        Kind = kind;
        // A null label is stored as given.
        Label = label;
    }
}
