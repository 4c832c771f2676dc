/*
 * Asks the SUIFW UIManager singleton to show form UI_CardPl once, when Unity starts this
 * component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Mgr_Card_Scn : MonoBehaviour {
		void Start(){
			SUIFW.UIManager.GetInstance().ShowUIForms("UI_CardPl");
		}

}
