/*
 * Three coroutines started together each wait three seconds, then loop forever once per second
 * over UniqueObjectManager's shared static collections. One keeps the tracked count near ten by
 * destroying a random tracked object above nine or spawning a random catalog prefab otherwise.
 * Another rescales a random scene object, and the third reparents the first tracked object once
 * more than four exist.
 */
using System.Collections;
using UnityEngine;

public class UniqueGameLogic : MonoBehaviour
{
    public void Start()
    {
        // Arguments are the initial delay and the per-step interval.
        StartCoroutine(DestroyOrCreateRoutine(3f, 1f));
        StartCoroutine(ScaleRoutine(3f, 1f));
        StartCoroutine(MakeChildRoutine(3f, 1f));
    }


    public IEnumerator DestroyOrCreateRoutine(float firstWaitSeconds, float secondWaitSeconds)
    {
        yield return new WaitForSeconds(firstWaitSeconds);

        while (true)
        {
            if (UniqueObjectManager.TrackedObjects.Count > 9)
            {
                UniqueObjectManager.DestroyObject(UniqueObjectManager.TrackedObjects[UnityEngine.Random.Range(0, UniqueObjectManager.TrackedObjects.Count)]);
            }
            else
            {
                // Spawns at a random point within 10 units of the world origin.
                UniqueObjectManager.InstantiatePrefab(UniqueObjectManager.PrefabCatalog[UnityEngine.Random.Range(0, UniqueObjectManager.PrefabCatalog.Length)].name, UnityEngine.Random.insideUnitSphere * 10f, UnityEngine.Random.rotation);
            }

            yield return new WaitForSeconds(secondWaitSeconds);
        }
    }


    public IEnumerator ScaleRoutine(float firstWaitSeconds, float secondWaitSeconds)
    {
        yield return new WaitForSeconds(firstWaitSeconds);

        while (true)
        {
            // Components can be negative, which mirrors the object on that axis.
            UniqueObjectManager.SceneObjectCatalog[UnityEngine.Random.Range(0, UniqueObjectManager.SceneObjectCatalog.Length)].transform.localScale = UnityEngine.Random.insideUnitSphere;

            yield return new WaitForSeconds(secondWaitSeconds);
        }
    }


    public IEnumerator MakeChildRoutine(float firstWaitSeconds, float secondWaitSeconds)
    {
        yield return new WaitForSeconds(firstWaitSeconds);

        while (true)
        {
            if (UniqueObjectManager.TrackedObjects.Count > 4)
            {
                // Starting the range at 1 keeps index 0 from becoming its own parent.
                UniqueObjectManager.TrackedObjects[0].transform.parent = UniqueObjectManager.TrackedObjects[UnityEngine.Random.Range(1, UniqueObjectManager.TrackedObjects.Count)].transform;
            }

            yield return new WaitForSeconds(secondWaitSeconds);
        }
    }
}
