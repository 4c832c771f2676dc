/*
 * Runs a pop-up chat panel whose Awake sets its panel mode, caches child widgets, loads the
 * player's avatar and subscribes to the "UIMdr_Cnt" message and the buttons. The message must
 * arrive before sending, because it fills the speaker names and target avatar. Each send grows one
 * text block, and a coroutine then repositions it.
 */
using System.Collections;
using UnityEngine;
using SUIFW;

public class UIMdr_Cnt : BaseUIForm
{
    private UnityEngine.UI.InputField inputField;
    private UnityEngine.UI.Button sendButton;
    private UnityEngine.UI.Button closeButton;
    private UnityEngine.UI.Text contentText;
    private UnityEngine.UI.Image selfAvatarImage;
    private UnityEngine.UI.Image targetAvatarImage;
    private Sprite selfAvatarSprite;
    private Sprite targetAvatarSprite;
    private string selfName;
    private string targetName;
    void Awake() {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.Translucence;
        InitComponents();
        RegisterButtonObjectEvent("Btn_Close", OnCloseClick);
        // SettingSlot01 names both the folder and the file prefix of the sprite.
        selfAvatarSprite = Resources.Load<Sprite>("Pics/Pr/" + RuntimeSettings.SettingSlot01 + "/" + RuntimeSettings.SettingSlot01 + "_Hdp_Main");
        selfAvatarImage.sprite = selfAvatarSprite;
        ReceiveMessage("UIMdr_Cnt", OnTargetInfoReceived);
        RegisterButtonObjectEvent("Btn_SendMsg", OnSendClick);
    }
    void InitComponents() {
        // If a child path is renamed, Find returns null and GetComponent throws.
        inputField = transform.Find("IF_Input").GetComponent<UnityEngine.UI.InputField>();
        selfAvatarImage = transform.Find("Im_Pr").GetComponent<UnityEngine.UI.Image>();
        targetAvatarImage = transform.Find("Im_Target").GetComponent<UnityEngine.UI.Image>();
        contentText = transform.Find("Im_CntMask/Tx_Cnt").GetComponent<UnityEngine.UI.Text>();
    }
    void OnCloseClick(GameObject go) {
        CloseUIForm();
    }
    void OnSendClick(GameObject go) {
        if (!string.IsNullOrEmpty(inputField.text)) {
            // Appends the player's line plus a fixed reply prompt under the target's name. Empty
            // input adds nothing but still repositions.
            contentText.text = contentText.text + "\r\n\r\n" + selfName + ":\r\n" + inputField.text + "\r\n\r\n" + targetName + ":\r\n Enter what you want this one to say.";
            inputField.text = string.Empty;
        }
        StartCoroutine(AdjustContentPosition());
    }
    void OnTargetInfoReceived(LabeledValue message) {
        contentText.text = "Message";
        if (contentText) {
            // Payload must be a string array with at least two items. Item 1 is the target name,
            // used for display and the avatar folder.
            string[] parts = message.Payload as string[];
            selfName = RuntimeSettings.SettingSlot04;
            targetName = parts[1];
            print(parts[0] + parts[1]);
            targetAvatarSprite = Resources.Load<Sprite>("Pics/SdPsnDsr/" + targetName + "/" + targetName + "_Hdp_Main");
            targetAvatarImage.sprite = targetAvatarSprite;
        }
    }
    private IEnumerator AdjustContentPosition() {
        // Waiting until frame end lets the rect reflect newly appended text.
        yield return new WaitForEndOfFrame();
        float currentHeight = contentText.GetComponent<RectTransform>().rect.height;
        if (currentHeight > 625f) {
            // A height of 825 gives an offset of 100, so y becomes -213 instead of -313.
            float offset = (currentHeight - 625f) / 2f;
            contentText.GetComponent<RectTransform>().anchoredPosition = new Vector3(415f, -313f + offset, 0f);
        }
        Debug.Log(currentHeight);
    }
}
