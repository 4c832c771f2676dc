using UnityEngine;
using GameProtocol;

public class Static_FNGlobal : MonoBehaviour
{
    /// <summary>
    /// Max means no PVE role chosen yet; shared by all scenes.
    /// </summary>
    public static Enum_Role.RoleType PVE_Choose = Enum_Role.RoleType.Max;
}
