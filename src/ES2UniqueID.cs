using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Component used to save a prefab as a GameObject in ES2.
/// It saves all the data required to identify the prefab when loading during runtime.
/// </summary>
public class ES2UniqueID : MonoBehaviour
{
	[HideInInspector]
	public int id;
	private static List<ES2UniqueID> uniqueIDs = new List<ES2UniqueID>();

	public string prefabName = string.Empty;

	public static ES2UniqueID FindUniqueID(UnityEngine.Transform transformToFind) {
		foreach (ES2UniqueID uniqueID in uniqueIDs)
			if (uniqueID.transform == transformToFind)
				return uniqueID;
		return null;
	}

	/// <summary>
	/// Returns the first match, or null when none.
	/// </summary>
	public static UnityEngine.Transform FindTransform(int idToFind) {
		foreach (ES2UniqueID uniqueID in uniqueIDs)
			if (uniqueID.id == idToFind)
				return uniqueID.transform;
		return null;
	}

	public void Awake() {
		// The id must be taken before this adds itself to the list.
		this.id = GetNewID();
		uniqueIDs.Add(this);
	}

	public void OnDestroy() {
		uniqueIDs.Remove(this);

	}

	/// <summary>
	/// Takes the last registered id plus one, so an empty list restarts at 0, and destroying the
	/// newest object lets its number be handed out again.
	/// </summary>
	private static int GetNewID() {
		if (uniqueIDs.Count == 0)
			return 0;
		return uniqueIDs[uniqueIDs.Count - 1].id + 1;
	}


	public ES2UniqueID() {
	}
}
