/*
 * Saves two groups of objects when the application quits and restores them in Start, using one
 * file for the scene catalog and one for the tracked objects. Each file holds a count and then one
 * record per index. Each record's keys are the file name plus a field name and the index. Loading
 * reads the count back and rebuilds the records with that index in the same order they were saved.
 */
using UnityEngine;

public class UniqueSaveManager : MonoBehaviour 
{
	
	// Save file names
	public string sceneObjectFile = "sceneObjectsFile.txt";
	public string createdObjectFile = "createdObjectsFile.txt";
	
    // Called when the game loads
    public void Start()
    {
        if (ES2.Exists(sceneObjectFile)) // Load scene object files
        {
            // This count is the one written by SaveObjects, so records 0 to objCount-1 are
            // expected to exist in the file.
            int objCount = ES2.Load<int>(sceneObjectFile + "?tag=sceneObjectCount");
            for (int i = 0; i < objCount; i++)
                LoadUniqueObject(i, sceneObjectFile);
        }

        if (ES2.Exists(createdObjectFile)) // Load created object files
        {
            int objCount = ES2.Load<int>(createdObjectFile + "?tag=createdObjectCount");
            for (int i = 0; i < objCount; i++)
                LoadUniqueObject(i, createdObjectFile);
        }
    }
	
	public void OnApplicationQuit() // Save all game update to file.
    {
        SaveObjects();
    }

	void SaveObjects()
    {
		ES2.Save(UniqueObjectManager.SceneObjectCatalog.Length, sceneObjectFile + "?tag=sceneObjectCount");
        for (int i = 0; i < UniqueObjectManager.SceneObjectCatalog.Length; i++)
        {
            SaveUniqueObject(UniqueObjectManager.SceneObjectCatalog[i], i, sceneObjectFile);
        }
		
		ES2.Save(UniqueObjectManager.TrackedObjects.Count, createdObjectFile + "?tag=createdObjectCount");
        for (int i = 0; i < UniqueObjectManager.TrackedObjects.Count; i++)
        {
            SaveUniqueObject(UniqueObjectManager.TrackedObjects[i], i, createdObjectFile);
        }
    }
	
	/// <summary>
	/// The parameter named tag is the file name. With sceneObjectsFile.txt and index 2, the prefab
	/// key is "sceneObjectsFile.txt?tag=prefabName2".
	/// </summary>
	void SaveUniqueObject(GameObject obj, int uniqueIndex, string tag) // Save Scene
	{
		ES2UniqueID UID = obj.GetComponent<ES2UniqueID>();
		
		ES2.Save(UID.id, tag + "?tag=uniqueID" + uniqueIndex);
        ES2.Save(UID.prefabName,tag + "?tag=prefabName" + uniqueIndex);
        ES2.Save(UID.gameObject.activeSelf, tag + "?tag=active" + uniqueIndex);
		
		Transform t = obj.GetComponent<Transform>();
		if (t != null)
		{
			ES2.Save(t, tag + "?tag=transform" + uniqueIndex);
			
			ES2UniqueID parentUID = ES2UniqueID.FindUniqueID(t.parent);
			// When no parent ID is found, -1 is written as the parentID value.
			if (parentUID == null) // No parent
                ES2.Save(-1, tag + "?tag=parentID" + uniqueIndex);
            else // Has Parent
                ES2.Save(parentUID.id, tag + "?tag=parentID" + uniqueIndex);
		}
	}
	
	void LoadUniqueObject(int uniqueIndex, string tag) // Load scene object file
    {
        int uniqueID = ES2.Load<int>(tag + "?tag=uniqueID" + uniqueIndex);
        string prefabName = ES2.Load<string>(tag + "?tag=prefabName" + uniqueIndex);

        GameObject obj;
        // An empty prefab name means the object already exists in the scene and is found by its id
        // instead of being instantiated.
        if (prefabName == string.Empty)
            obj = ES2UniqueID.FindTransform(uniqueID).gameObject;
        else
        {
            obj = UniqueObjectManager.InstantiatePrefab(prefabName);
            // Giving the new instance its saved id lets parent lookups by that id find it.
            obj.GetComponent<ES2UniqueID>().id = uniqueID;
        }

        obj.SetActive(ES2.Load<bool>(tag + "?tag=active" + uniqueIndex));

        Transform t = obj.GetComponent<Transform>();
        if (t != null)
        {
            // The saved transform data is loaded into the existing Transform rather than into a
            // new one.
            ES2.Load<Transform>(tag + "?tag=transform" + uniqueIndex, t);
			
			int parentID = ES2.Load<int>(tag + "?tag=parentID" + uniqueIndex);
			Transform parent = ES2UniqueID.FindTransform(parentID);
			// The parent is set only when FindTransform returns one; otherwise the object keeps
			// its current parent.
			if (parent != null)
				t.parent = parent;
        }
    }
}
