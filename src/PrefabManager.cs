using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns copies of one prefab, keeps them in a list, and writes each copy's transform under its
/// own tag in one save file.
/// </summary>
public class PrefabManager : MonoBehaviour
{
    public string filename = "SavedPrefabs.txt";
    List<GameObject> PrefabInstances = new List<GameObject>();

    public GameObject prefab;

    public int buttonPositionX;

    // Use this for initialization
    void Start()
    {
        if (ES2.Exists(filename))
        {
            LoadPrefabs();
        }
    }

    //  Save the prefabs transform to an ES2 file, with an incremented name.
    void SavePrefab(GameObject instance, int index)
    {
        // The tag is the list index, so the third copy saves under "?tag=2".
        ES2.Save<Transform>(instance.transform, filename + "?tag=" + index);
    }

    //  Load prefabs from ES2 file and add to a list.
    void LoadPrefabs()
    {
        // The count tag tells how many index tags exist; tags run from 0 to the count minus one,
        // matching the save loop.
        int PrefabCount = ES2.Load<int>(filename + "?tag=prefabCount");

        for (int i = 0; i < PrefabCount; i++)
        {

            LoadPrefab(i);

        }
    }

    //  LoadPrefab from ES2 file and add to a list.
    void LoadPrefab(int index)
    {
        // Create a new object from the prefab.
        GameObject instance = Instantiate(prefab);
        // load its transform. This is the prefabs transform originally, but we use ES2 to overwrite it with saved data.
        ES2.Load<Transform>(filename + "?tag=" + index, instance.transform);
        // Add it to the collection so that we can delete it again if we want to.
        PrefabInstances.Add(instance);
    }

    void CreateRandomPrefab()
    {
        // Create a new instance, random inside a sphere.
        GameObject instance;
        instance = Instantiate(prefab, Random.insideUnitSphere * 5f, Random.rotation);


        PrefabInstances.Add(instance);
    }

    void OnApplicationQuit()
    {
        //  Save how many instances were saved.
        ES2.Save<int>(PrefabInstances.Count, filename + "?tag=prefabCount");

        for (int i = 0; i < PrefabInstances.Count; i++)
        {
            SavePrefab(PrefabInstances[i], i);
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus == true)
        {
            // Pausing saves the same way as quitting, since a paused app may be closed without a
            // quit call.
            OnApplicationQuit();
        }
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(buttonPositionX, 0, 250, 100), "Create Random " + prefab.name))
        {
            // Create a new instance, random inside a sphere.
            CreateRandomPrefab();
        }
        // The second button sits 100 pixels below the first, matching the first button's height.
        if (GUI.Button(new Rect(buttonPositionX, 100, 250, 100), "Delete Saved " + prefab.name))
        {
            // Clear the saved file. We can do this because we saved the instances to a file manually using ES2.Save() instead of ES2AutoSave.
            ES2.Delete(filename);

            // Objects are destroyed before the list is cleared so no instance is left in the scene
            // without a list entry.
            for (int i = 0; i < PrefabInstances.Count; ++i)
            {
                // Get rid of the object.
                Object.Destroy(PrefabInstances[i]);
            }
            PrefabInstances.Clear();
        }
    }
}
