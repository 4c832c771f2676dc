using UnityEngine;
using UnityEngine.EventSystems;
using Comm;
using protocol;
using UnityEngine.UI;
#pragma warning disable 618

using UnityEngine.Networking;

public partial class Mgr_Language : MonoBehaviour
{

    void Awake()
    {
        Awake0();
    }
    void EachFrame_LetterbyLetter()
    {
        EachFrame_LetterbyLetter0();
    }
}
