/// <summary>
/// A date stamp: Row holds the year, SelectedIndex the month, Column the day, Length the hour.
/// </summary>
public class SelectionState
{
    public int Row;
    public int SelectedIndex;
    public int Column;
    public int Length;
}
