/*
 * Fills a fixed UI banner with the player's head sprite, name and level, read once from
 * RuntimeSettings slots on Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_UserInfoBanner : SUIFW.BaseUIForm
{
    //皮肤图片
    private Sprite m_HdpSprite;

    //皮肤头
    public Image PlayerHeadImage;

    //名字
    public Text PlayerNameText;

    //等级
    public Text PlayerLevelText;

    void Awake()
    {
        UIFormConfig.FormType = PanelMode.Fixed;
        // If SettingSlot01 is "A", this loads "Pics/Pr/A/A_Hdp_Main" from a Resources folder.
        m_HdpSprite = Resources.Load<Sprite>("Pics/Pr/" + RuntimeSettings.SettingSlot01 + "/" + RuntimeSettings.SettingSlot01 + "_Hdp_Main");
        PlayerHeadImage.sprite = m_HdpSprite;
        PlayerNameText.text = RuntimeSettings.SettingSlot04;
        // Slots 10 and 11 are joined after "LEVEL" with single spaces.
        PlayerLevelText.text = "LEVEL " + RuntimeSettings.SettingSlot10 + " " + RuntimeSettings.SettingSlot11;
    }
}
