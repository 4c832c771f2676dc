/*
 * Popup window showing one prop's details. On Awake it sets popup display modes, caches its text
 * and image children, wires the close button and subscribes to the "Props" message. The message's
 * string payload is used both as a sprite folder name under Resources and as the RdJson lookup
 * key, and the returned PropInfo fills the labels.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
/// <summary>
/// 描述：道具详情弹出窗体。
/// </summary>
public class Prop_SdPsnDsr : BaseUIForm
{
    /// <summary>
    /// 标题
    /// </summary>
    private Text tagText;
    /// <summary>
    /// 资源
    /// </summary>
    private Text itemText;
    /// <summary>
    /// 状态
    /// </summary>
    private Text stateText;
    /// <summary>
    /// 描述
    /// </summary>
    private Text csfText;
    /// <summary>
    /// 头像
    /// </summary>
    private Image hdpImage0;
    private Image hdpImage1;
    private Sprite[] hdpSprites;

    private PropInfo agtData = new PropInfo();
    private RdJson rdJson = new RdJson();

    public Prop_SdPsnDsr()
    {
    }

    void InitPropInfo(LabeledValue data)
    {
        // Runs only when the cached labels exist, since Unity's Object bool check is false for
        // missing or destroyed components.
        if (tagText && itemText)
        {
            string str = data.Payload as string;
            // The folder must hold at least two sprites, because indexes 0 and 1 feed the two
            // portrait images.
            hdpSprites = Resources.LoadAll<Sprite>("Pics/SdPsnDsr/" + str);
            hdpImage0.sprite = hdpSprites[0];
            hdpImage1.sprite = hdpSprites[1];
            this.agtData = rdJson.FindAgtSdList(str);
            //给Text赋值
            tagText.text = agtData.NmSt;
            // For example, a level string of "3" is shown as "LEVEL 3".
            itemText.text = "LEVEL " + agtData.Lv;
            stateText.text = agtData.Stt;
            csfText.text = agtData.Csf;
        }

    }

    private void Awake()
    {
        UIFormConfig.UIShowType = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.UILucenyType = TransparencyLevel.Translucence;
        // Components are cached before subscribing, so a later "Props" message finds the fields
        // already set.
        FindComponents();
        AddHandler("BtnClose", OnCloseClick);
        ReceiveMessage("Props", InitPropInfo);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="go"></param>
    void OnCloseClick(UnityEngine.GameObject go)
    {
        Close();
    }

    /// <summary>
    /// 查询文本Text
    /// </summary>
    private void FindComponents()
    {
        tagText = transform.Find("Tx_Nm").GetComponent<Text>();
        itemText = transform.Find("Tx_RsrAcs").GetComponent<Text>();
        stateText = transform.Find("Tx_Stt").GetComponent<Text>();
        csfText = transform.Find("Tx_Csf").GetComponent<Text>();
        hdpImage0 = transform.Find("Im_Hdp_00").GetComponent<Image>();
        hdpImage1 = transform.Find("Im_Hdp_01").GetComponent<Image>();
    }
}
