/*
 * Stores a player nickname and invokes a change delegate on every assignment, and Awake registers
 * this component on the audio service.
 */
using UnityEngine;

public class DataPlayer : MonoBehaviour
{
    #region Delegate and Public Variables
    public delegate void NickNameChangedHandler();
    public NickNameChangedHandler           ChangeNickName;

    #endregion

    #region Standard Unity Functions

    private void Awake()
    {
        ServiceLocator.AudioService.DataPlayer = this;
    }

    #endregion

    private string nickName = string.Empty;

    #region Public Functions

    public void LoadNickNm(string nickNm)
    {
        NickName = nickNm;
    }

    public string NickName
    {
        set
        {
            nickName = value;

            // The delegate stays null until a handler is added, so this check prevents invoking it
            // when empty.
            if ( ChangeNickName != null )
            {
                // Fires on every set, even when the value is unchanged.
                ChangeNickName () ;
            }
        }
        get
        {
            return nickName;
        }
    }
    /// <summary>
    /// This write-only alias goes through NickName so the change delegate still fires.
    /// </summary>
    public string SavePlayerNickName { set { NickName = value; } }

    #endregion
}
