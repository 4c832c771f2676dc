/*
 * Stores a player's identifiers and display data on this object, then writes the name, a one-based
 * position label and a head image into the child UI elements Tx_Nm, Tx_Num and Im_Hd.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerIns : MonoBehaviour 
{
    public int Id;
    public int OriIndex;
    public int Index;
    public string NickName;
    public int SkinIndex;
    public string HeadID = "A101";

    public void SetPlayerAttribute(int id,int oriIndex,string nickName,int index,string headId)
    {
        this.OriIndex = oriIndex;
        this.NickName = nickName;
        this.HeadID = headId;
        // In standalone games, a nickName equal to the fixed literal below is replaced by the
        // local player's stored nickname before it is displayed.
        if (GameSessionState.CurrentGameType == GameProtocol.SConst.GameType.StandAlone)
        {
            if (nickName == "玩家")
            {
                this.NickName = ServiceLocator.AudioService.DataPlayer.NickName;
            }
        }
        this.Index = index;
        this.Id = id;
        this.transform.Find("Tx_Nm").GetComponent<Text>().text = this.NickName;
        string positionPrefix = ServiceLocator.AudioService.LanguageManager.Position;
        // The label is one-based: Index 0 with prefix P shows "P1".
        this.transform.Find("Tx_Num").GetComponent<Text>().text = positionPrefix + (1 + this.Index).ToString();
        {
            string UI_Img_HdpPath = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(headId);
        	this.transform.Find("Im_Hd").GetComponent<Image>().sprite = Resources.Load<Sprite>(UI_Img_HdpPath);
		}
    }
}
