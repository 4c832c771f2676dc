using UnityEngine;

/// <summary>
/// On the avatar row prefab (UI_Prefabs/CreateUIItem/Im_HdpRow): its cell objects, by column.
/// </summary>
public class Im_HdpRow : MonoBehaviour
{
    public GameObject[] HdpObjects;
}
