/*
 * Serializable data containers, where PrList wraps a list of PlayerProfile records and every
 * profile field is a plain string, even numeric-looking ones such as height and level.
 */
using System;
using System.Collections.Generic;

[Serializable()]
public class PrList
{
    /// <summary>
    /// Starts as null until a caller or serializer assigns a list.
    /// </summary>
    public List<PlayerProfile> Profiles;
}

[Serializable()]
public class PlayerProfile
{
	public string Code; //编码
	public string AccountId; //账号
	public string Password; //密码
    public string DisplayName;   //昵称
    public string DisplayNameStatus;
	public string Gender; //性别
	public string HairStyle;
	public string Height; //身高
	public string Title;  //称号
	public string Level;  //等级
	public string State; //状态
    public string ResourceAccess;
    public string Classification;
}
