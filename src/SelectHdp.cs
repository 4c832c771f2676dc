/*
 * On start, builds one button under this object for each model in the cached collection, filling
 * in each button's icon from the model ID, its display name and its theme text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SelectHdp : MonoBehaviour
{
    private Transform listRoot;
    private List<HdpModel> hdpModels;
    void CreateHdpItems()
    {
        hdpModels = HdpConfigCache.InstanceHandle().GetModelCollection();
        for (int i = 0; i < hdpModels.Count; i++)
        {
            HdpModel item = hdpModels[i];
            GameObject model = Resources.Load<GameObject>("UI/Btn/Btn_Hdp");
            Transform trans = GameObject.Instantiate<GameObject>(model).transform;
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position.
            trans.SetParent(listRoot, false);
            string url = "Pics/UI/Icon/User/Hd/" + item.ID;
            try
            {
                Sprite sprite = Resources.Load<Sprite>(url);
                // A missing "Im_Hdp" child makes Find return null, so GetComponent throws and the
                // catch logs instead.
                trans.transform.Find("Im_Hdp").GetComponent<Image>().sprite = sprite;
            }
            catch
            {
                Debug.Log("加载头像出现问题");
            }
            trans.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>().text = item.DisplayName;
            trans.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>().text = item.Theme;
            trans.name = item.ID;
        }
    }
    void Start()
    {
        // This must be set before CreateHdpItems, which parents every button to it.
        listRoot = this.transform;
        CreateHdpItems();
    }
}
