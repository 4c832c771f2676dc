/*
 * Wires two child buttons: one bumps a counter shown in the child Text, the other asks the level
 * manager to close a popup, then logs.
 */
using UnityEngine;
using UnityEngine.UI;


public class test : MonoBehaviour {
int clickCount;

void Start(){
// Find returns null for a missing child, so GetComponent here would throw.
transform.Find("ButtonAdd").GetComponent<Button>().onClick.AddListener(OnAddClicked);
transform.Find("ButtonClose").GetComponent<Button>().onClick.AddListener(OnCloseClicked);
}
void Update(){}

private void OnAddClicked()
{
clickCount=clickCount  +  1;
transform.Find("Text").GetComponent<Text>().text=clickCount+"了";
}

private static void OnCloseClicked()
{
GameLevelManager levelManager=ServiceLocator.AudioService.LevelManager;
levelManager.CloseSystemUI(UiTextConfig.PanelKind.Popup,OnPanelClosed);
}

private static void OnPanelClosed()
{
Debug.Log("关闭");
}
}
