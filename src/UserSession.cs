/*
 * Keeps one lazily created shared session holding the logged-in user and chosen game type;
 * assigning CurrentUser calls UserChanged so listeners can refresh.
 */
using System;
using GameProtocol;
using GameProtocol.model.login;

/// <summary>
/// 登录大厅模型
/// </summary>
public class UserSession
{

    private static UserSession instance = null;
    private UserModel currentUser;
    /// <summary>
    /// 游戏类别
    /// </summary>
    public SConst.GameType SelectedGameType;

    public static UserSession Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UserSession();
            }
            return instance;
        }
    }

    public GameProtocol.model.login.UserModel CurrentUser
    {
        get
        {
            return currentUser;
        }
        set
        {
            currentUser = value;
            // An Action with no subscribers is null, so calling it would throw; it fires on every
            // assignment, even of the same user.
            if (UserChanged != null)
            {
                UserChanged();
            }
        }
    }

    /// <summary>
    /// 界面需要刷新的时候触发委托
    /// </summary>
    public Action UserChanged;
}
