/// <summary>
/// Holds eight boolean flags, each set to false by the constructor.
/// </summary>
public class FlagSet
{
    private bool isActive;

    public bool[] Flags = new bool[8];
    public FlagSet()
    {
        for (int h = 0; h < Flags.Length; h++)
        {
            Flags[h] = false;
        }
    }
}
