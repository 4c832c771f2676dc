/*
 * When the component starts, it looks up a player profile by the code set in the inspector and
 * copies that profile's fields into the numbered static slots of RuntimeSettings, one field per
 * slot.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
 
public class RdPrJson : MonoBehaviour
{
    /// <summary>
    /// This default instance is replaced in Start by the looked-up profile.
    /// </summary>
    private PlayerProfile pc = new PlayerProfile();
 
    public string Pr_Code;
     
    private void Start()
    {
        // Field initializers run at construction, so rdJson already exists here even though it is
        // declared below.
        pc = rdJson.FindPrJsonList(Pr_Code);
        RuntimeSettings.SettingSlot01 = pc.Code;
        RuntimeSettings.SettingSlot02 = pc.AccountId;
        RuntimeSettings.SettingSlot03 = pc.Password;
        RuntimeSettings.SettingSlot04 = pc.DisplayName;
        RuntimeSettings.SettingSlot05 = pc.DisplayNameStatus;
        RuntimeSettings.SettingSlot06 = pc.Gender;
        RuntimeSettings.SettingSlot07 = pc.HairStyle;
        RuntimeSettings.SettingSlot08 = pc.Height;
        RuntimeSettings.SettingSlot09 = pc.Title;
        RuntimeSettings.SettingSlot10 = pc.Level;
        RuntimeSettings.SettingSlot11 = pc.State;
        RuntimeSettings.SettingSlot12 = pc.ResourceAccess;
        RuntimeSettings.SettingSlot13 = pc.Classification;
    }
 
    private RdJson rdJson = new RdJson();
}
