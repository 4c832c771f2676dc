/// <summary>
/// The logged-in profile of the second app (RdPrJson fills it from Json/PrList): slots 01..13 hold
/// PlayerProfile's Code, AccountId, Password, DisplayName, DisplayNameStatus, Gender, HairStyle,
/// Height, Title, Level, State, ResourceAccess, Classification.
/// </summary>
public static class RuntimeSettings
{
    public static string SettingSlot01, SettingSlot02, SettingSlot03, SettingSlot04, SettingSlot05,
        SettingSlot06, SettingSlot07, SettingSlot08, SettingSlot09, SettingSlot10, SettingSlot11,
        SettingSlot12, SettingSlot13;
    public static string ActivePeriod;
}
