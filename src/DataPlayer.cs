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
        // Registers this instance in Awake so other components can reach it from Start onward.
        ServiceLocator.AudioService.DataPlayer = this;
    }

    #endregion

    private string NCLCOMHLJDM = string.Empty;

    #region Public Functions

    /// <summary>
    /// Goes through the property so loading a name also raises ChangeNickName.
    /// </summary>
    public void LoadNickNm(string EGJICGBMPDF)
    {
        NickName = EGJICGBMPDF;
    }

    public string NickName
    {
        set
        {
            // Every assignment notifies listeners, even when the new value equals the old one.
            NCLCOMHLJDM = value;

            if ( ChangeNickName != null )
            {
                ChangeNickName () ;
            }
        }
        get
        {
            return NCLCOMHLJDM;
        }
    }
    public string MBBGCLPHKPK => NickName;
    public string SavePlayerNickName { set { NickName = value; } }

    #endregion
}
