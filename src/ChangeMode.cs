/// <summary>
/// Numeric values are set explicitly, so stored or serialized values keep their meaning if members
/// are reordered.
/// </summary>
public enum ChangeMode {
	/// <summary>
	/// 左-〉右
	/// </summary>
	Normal=0,
	
	/// <summary>
	/// 右-〉左
	/// </summary>
	ReverseChange=1,
	
	/// <summary>
	/// 左，右=0
	/// </summary>
	HideOther=2,
}
