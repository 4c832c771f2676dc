/// <summary>
/// Names three panel modes, which take the implicit values 0, 1 and 2.
/// </summary>
public enum PanelMode {
	Normal,
	Fixed,
	PopUp,
}
