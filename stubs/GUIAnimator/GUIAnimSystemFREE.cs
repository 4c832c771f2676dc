// Stand-in for GUIAnimSystemFREE of the GUI Animator FREE asset: one shared instance that exists from the start.
// Nothing is animated here; MoveIn/MoveOut only log which element would slide in or out.
using UnityEngine;

public class GUIAnimSystemFREE
{
    public static GUIAnimSystemFREE Instance = new GUIAnimSystemFREE();
    public float m_GUISpeed = 1f;
    public bool m_AutoAnimation = true;

    public void MoveIn(Transform trans, bool isProgramatically) { Debug.Log("GUIAnim MoveIn " + trans.name); }
    public void MoveOut(Transform trans, bool isProgramatically) { Debug.Log("GUIAnim MoveOut " + trans.name); }
    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable) { }
}
