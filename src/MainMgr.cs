/*
 * Persists this component's game object across scene loads, starting at Awake.
 */
using UnityEngine;

public class MainMgr : MonoBehaviour
{
    private void Awake()
    {
        Object.DontDestroyOnLoad(this);
    }
}
