/// <summary>
/// Values 0 to 3 are fixed explicitly; the first two set opacity and the last two set whether
/// touches pass through.
/// </summary>
public enum TransparencyLevel {
	/// <summary>
	/// 不透明
	/// </summary>
	Lucency=0,
	
	/// <summary>
	/// 半透明
	/// </summary>
	Translucence=1,
	
	/// <summary>
	/// 不穿透
	/// </summary>
	ImPenetrable=2,
	
	/// <summary>
	/// 穿透
	/// </summary>
	Pentrate=3,
}
