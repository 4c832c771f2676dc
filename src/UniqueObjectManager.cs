using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UniqueObjectManager : MonoBehaviour
{
	// The list of available entities (these are automatically added from the scene, don't worry about them)
	public GameObject[] sceneObjects;
	// The list of all prefabs (these are automatically added from the project, don't worry about them)
	public GameObject[] prefabs;

	// The singleton instance of the UniqueObjectManager
	public static UniqueObjectManager mgr;
	
	// Used by scene UniqueObjectManagers to indicate that they're the one which persists
	void Awake()
	{
		// The last manager to wake replaces the static instance, and every static catalog property
		// reads from it.
		mgr = this;
		// The list is static, so it would otherwise keep entries from a previous manager; a new
		// manager starts tracking from empty.
		createdObjects.Clear();
	}

	// The objects which were created at runtime through the UniqueObjectManager
	public static List<GameObject> createdObjects = new List<GameObject>();

	// The prefabs of the active UniqueObjectManager
	public static GameObject[] PrefabCatalog
	{
		// Throws if no manager has woken yet, since mgr is still null.
		get { return mgr.prefabs; }
	}

	// The scene objects of the active UniqueObjectManager
	public static GameObject[] SceneObjectCatalog
	{
		get { return mgr.sceneObjects; }
	}

	// The objects which were created at runtime through the UniqueObjectManager
	public static List<GameObject> TrackedObjects
	{
		get { return createdObjects; }
	}

	// Instantiates a prefab with the passed in name
	// Note that the prefab must have a UniqueID attached.
	// If you want to create the function with Position and Rotation attached, use the InstantiatePrefab function
	public static GameObject InstantiatePrefab(string prefabName)
	{
		return InstantiatePrefab(prefabName, Vector3.zero, Quaternion.identity);
	}

	// Instantiates a prefab with the passed in name, at a given position, with the given rotation
	// Note that the prefab must have a UniqueID attached.
	public static GameObject InstantiatePrefab(string prefabName, Vector3 position, Quaternion rotation)
	{
		GameObject prefab = FindPrefabWithName(prefabName);
		if(prefab == null)
		{
			throw new Exception("Cannot instantiate prefab: No such prefab exists.");
		}
		// The check runs on the prefab before copying, so a failing name never leaves a stray
		// instance.
		if(prefab.GetComponent<ES2UniqueID>() == null)
		{
			throw new Exception("Can't instantiate a prefab which has no UniqueID attached.");
		}
		
		GameObject myInstance = Instantiate(prefab, position, rotation);
		// Only copies made here are tracked for saving; copies made with a plain Instantiate call
		// are not.
		createdObjects.Add(myInstance);
		
		return myInstance;
	}
	
	// Simple helper function which will be useful when you create a custom GameObject prefab creation function (hus supporting custom fields)
	// Essentially you can iterate and find an entity with the given name via this function.
	public static GameObject FindPrefabWithName(string prefabName)
	{
		GameObject returnPrefab = null;
		// Loop through all prefabs in the manager.
		for(int i = 0; i < PrefabCatalog.Length; i++)
		{
			// If we have a name match, return it!
			if(PrefabCatalog[i].name == prefabName)
			{
				// No early exit, so when several prefabs share the name the last match in the
				// catalog wins; null when none match.
				returnPrefab = PrefabCatalog[i];
			}
		}
		return returnPrefab;
	}

	// Delete a created object, and any of its children
	// Note that if you create an object on the fly via the
	// Unique Object Manager, you shouldn't use the normal
	// Object.Destroy() function, you should use the UOM.DestroyObject()
	public static void DestroyObject(GameObject objectToDestroy)
	{
		// Remove is a no-op for objects that were never tracked, so scene objects can be passed
		// here too.
		createdObjects.Remove(objectToDestroy);
		
		
		// Children are removed from tracking first, so a tracked child never outlives its
		// destroyed parent in the list.
		foreach(Transform child in objectToDestroy.transform)
		{
			DestroyObject(child.gameObject);
		}
		
		Destroy(objectToDestroy);
	}
}
