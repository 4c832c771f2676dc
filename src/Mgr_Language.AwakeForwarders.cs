/*
 * Awake and EachFrame_LetterbyLetter only call Awake0 and EachFrame_LetterbyLetter0, adding no
 * logic.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
#pragma warning disable 618


public partial class Mgr_Language : MonoBehaviour
{

    /// <summary>
    /// Unity calls Awake once on load, before Start.
    /// </summary>
    void Awake()
    {
        Awake0();
    }
    void EachFrame_LetterbyLetter()
    {
        EachFrame_LetterbyLetter0();
    }
}
