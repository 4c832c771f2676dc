/*
 * On Awake, loads a logo sprite from Resources and shows it in this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImLogo : MonoBehaviour {
    void Awake() {
        Sprite Brd = Resources.Load("Pics/UI/Logo/Logo", typeof(Sprite)) as Sprite;
        GetComponent<Image>().sprite = Brd;
    }
}
