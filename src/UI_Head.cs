/*
 * Shows one head widget per fight user, placed relative to the local player's seat, and refreshes
 * it on later calls. Awake registers this component with the audio service, Start fills seat
 * positions only for online games, and UpdateItme caches each spawned widget by user id.
 */
using GameProtocol;
using GameProtocol.model.fight;
using UnityEngine;
using System.Collections.Generic;
public class UI_Head : MonoBehaviour {
    public List<Vector3> PosList = new List<Vector3>();
    private Dictionary<int, GameObject> GetItemDic = new Dictionary<int, GameObject>();

    void Awake() {
        ServiceLocator.AudioService.head = this;
    }

	void Start () {
        if (UserSession.Instance.SelectedGameType == SConst.GameType.OnLine)
        {
            PosList.Add(new Vector3(-388, -385));
            PosList.Add(new Vector3(-843, -144));
            PosList.Add(new Vector3(-843, 265));
            PosList.Add(new Vector3(843, 265));
            PosList.Add(new Vector3(843, -144));
        } 
	}

    public void UpdateItme(FightUserModel user,int MyDir)
    {
        if (GetItemDic.ContainsKey(user.id))
        {
            // A user who already has a widget only gets it refreshed, and it keeps its position.
            GetItemDic[user.id].GetComponent<HeadItem>().UpdateItem(user);
            return;
        }
        Vector3 pos;
        if (user.id == UserSession.Instance.CurrentUser.id)
        {
            pos = PosList[0];

        }
        else
        {
            if (user.Direction > MyDir)
            {
                // Seats after the local one map directly: Direction 4 with MyDir 1 gives index 3.
                pos = PosList[user.Direction - MyDir];

            }
            else
            {
                // Earlier seats wrap around: five positions, MyDir 3 and Direction 1 give index 5
                // - 3 + 1 = 3.
                pos = PosList[(PosList.Count - MyDir) + user.Direction];
            }
        }
        string path = "Prefab/Item/" + ResourceRegistry.Instance.ImagePathsByKey[UiTextConfig.ItemKind.TPHEAD];
        GameObject go = ServiceLocator.AudioService.ResourcesManager.LoadInstantiateGameObject(path, transform, pos);
        go.AddComponent<HeadItem>().UpdateItem(user);
        GetItemDic.Add(user.id, go);
    }

}
