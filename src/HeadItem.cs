/*
 * Shows a fight participant's nickname and coin count on two child Text labels of this object.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol.model.fight;
public class HeadItem : MonoBehaviour
{
    private Text item_GradeDescribe;       
     private Text item_SkillAvailable;
    private void Start()
    {
        
    }
    
    public void UpdateItem(FightUserModel info)
    {
        // Child labels are looked up once, on the first update, and cached for later calls.
        if (!item_GradeDescribe)
        {
            item_GradeDescribe = transform.Find("nick").GetComponent<Text>();
        }
        if (!item_SkillAvailable)
        {
            item_SkillAvailable = transform.Find("coin").GetComponent<Text>();
        }
        item_GradeDescribe.text =info.nickname;
        item_SkillAvailable.text = info.coin.ToString();
    }
    
    public HeadItem()
    {
    }
}
