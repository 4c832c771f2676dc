/*
 * On Awake, replaces this object's Text content with a fixed label string.
 */
using UnityEngine;
using UnityEngine.UI;

public class TxLogo : MonoBehaviour {
    void Awake() {
        transform.GetComponent<Text>().text = "N.A.M.E" ;
    }
}
