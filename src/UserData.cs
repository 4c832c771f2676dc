/*
 * Keeps the player's profile and currency values on a Unity component. Every property setter
 * rebuilds a UserModel from all nine fields and stores it as UserSession.Instance.CurrentUser, so
 * setting several fields in a row publishes one intermediate snapshot per assignment.
 */
using GameProtocol.model.login;
using UnityEngine;
 
public class UserData : MonoBehaviour
{
    // variables
    // 财富
    private int cash = 0;
    public int Cash
    {
        get { return cash; }
        set { cash = value; PublishToSession(); }
    }
    private int coin = 0;
    public int Coin
    {
        get { return coin; }
        set { coin = value; PublishToSession(); }
    }
    private string avatarUrl = null;
    public string AvatarUrl
    {
        get { return avatarUrl; }
        set { avatarUrl = value; PublishToSession(); }
    }
    private string loginName = null;
    public string LoginName
    {
        get { return loginName; }
        set { loginName = value; PublishToSession(); }
    }
    private int userId = 0;
    public int UserId
    {
        get { return userId; }
        set { userId = value; PublishToSession(); }
    }
    private string nickName = null;
    public string NickName
    {
        get { return nickName; }
        set { nickName = value; PublishToSession(); }
    }
    private string phoneNumber = null;
    public string PhoneNumber
    {
        get { return phoneNumber; }
        set { phoneNumber = value; PublishToSession(); }
    }
    private int vipRank = 0;
    public int VipRank
    {
        get { return vipRank; }
        set { vipRank = value; PublishToSession(); }
    }
    private int gender = 0;
    public int Gender
    {
        get { return gender; }
        set { gender = value; PublishToSession(); }
    }

    /// <summary>
    /// Creates a new UserModel on each call instead of changing the previous one, so code still
    /// holding an earlier CurrentUser keeps its old values.
    /// </summary>
    void PublishToSession()
    {
         UserModel userData = new UserModel();
        userData.cash = cash;
        userData.coin = coin;
        // Field names differ between the two types: avatarUrl goes to head, vipRank to rank,
        // gender to sex, and loginName to username.
        userData.head = avatarUrl;
        userData.id = userId;
        userData.nickname = nickName;
        userData.phone = phoneNumber;
        userData.rank = vipRank;
        userData.sex = gender;
        userData.username = loginName;
        UserSession.Instance.CurrentUser = userData;
    }
}
