// From the start, each menu job through the game's classes as the player joins them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The service hub; read anew each time, so after a restart it points to the new game's
    /// managers.
    /// </summary>
    internal static ServiceLocator Hub => ServiceLocator.AudioService;

    internal static string Start(string dir = null, System.Action before = null)
    {
        // Fresh.Save returns the save folder it used. Passing that folder back restarts the game
        // on the same save.
        dir = Fresh.Save(dir);
        // Runs after the save is reset and before the game starts, so a test can seed files the
        // boot will read.
        before?.Invoke();
        Player.StartGame();
        return dir;
    }

    // The text of the first element whose path ends with `end`, or null.
    internal static string Line(string end) =>
        Player.Elements().Select(e => e.line).FirstOrDefault(l => l.Split(' ')[0].EndsWith(end));

    internal static void Tap(string end, int nth = 0)
    {
        // Clicks the nth element whose path ends with the given text; ElementAt throws if there
        // are fewer matches. The game then runs until idle.
        Player.Click(Player.Elements().Where(e => e.line.Split(' ')[0].EndsWith(end)).ElementAt(nth).go);
        Engine.RunUntilIdle();
    }

    /// <summary>
    /// ES3 parses the save file again on each call, so this shows what was last written to disk.
    /// </summary>
    internal static T Saved<T>(string key) => ES3.Load<T>(key);

    [Fact]
    public void BootRegistersManagersLoadsProgressAndShowsMainMenu()
    {
        Start();
        Assert.NotNull(Hub.SceneLoader); Assert.NotNull(Hub.SaveManager); Assert.NotNull(Hub.CurrencyManager);
        Assert.NotNull(Hub.AchManager); Assert.NotNull(Hub.DataStore); Assert.NotNull(Hub.LanguageManager); Assert.NotNull(Hub.AudioManager);
        Assert.NotNull(GameObject.Find("Scn_Main_Mgr"));
    }

    [Fact]
    public void EveryMainButtonOpensItsForm()
    {
        Start();
        // Each main-menu button and the form it opens; every form must offer a Btn_Close that
        // removes it.
        var forms = new Dictionary<string, string> { ["Btn_DataStatistics"] = "UI_Pop_DataStatistics", ["Btn_GameRules"] = "UI_Pop_GameRules",
            ["Btn_Language"] = "UI_Pop_SelectLanguage", ["Btn_Settings"] = "UI_Pop_SysSetting", ["Btn_MyAch"] = "UI_Pop_Ach",
            ["Btn_NoviceTeaching"] = "UI_Pop_Story", ["Btn_NFPVE"] = "UI_Pop_PVEPanel" };
        foreach (var f in forms)
        {
            Player.Do("click UI_Normal_MainScn(Clone)/" + f.Key);
            Assert.Contains(f.Value + "(Clone)/Btn_Close", Player.Screen());
            Player.Do("click " + f.Value + "(Clone)/Btn_Close");
            Assert.DoesNotContain(f.Value + "(Clone)", Player.Screen());
        }
        // The login button leaves the screen unchanged.
        Assert.Equal("(no change)", Player.Do("click Btn_Login"));
    }

    [Fact]
    public void BannerShowsDailySupplyAndSavedValues()
    {
        string dir = Start();
        // A new save opens with 5 coins and no stars, and counts one entry into the game.
        Assert.EndsWith("\"5\"", Line("Tx_Coin"));
        Assert.EndsWith("\"0\"", Line("Tx_Star"));
        Assert.Equal(5, Saved<int>("Coins"));
        Assert.Equal(1, Saved<int>("EnterGNum"));
        // On a restart with the same save the coins are still 5.
        Start(dir);
        Assert.EndsWith("\"5\"", Line("Tx_Coin"));
    }

    [Fact]
    public void NicknameShowsAndIsSaved()
    {
        Start();
        Player.Do("click Im_NickNm");
        Player.Do("type IF_NickNm Alice");
        Player.Do("click Btn_Y");
        Assert.EndsWith("\"Alice\"", Line("Tx_NickNm"));
        Assert.Equal("Alice", Saved<string>("NickNm"));
    }

    [Fact]
    public void LanguageTogglesChangeTheTexts()
    {
        Start();
        Player.Do("click Btn_Language");
        Player.Do("click Tog_EN");
        Assert.EndsWith("\"Settings\"", Line("Btn_Settings/Text"));
        Assert.EndsWith("[toggle off]", Line("Tog_FCN"));
        Player.Do("click Tog_FCN");
        Assert.EndsWith("\"設置\"", Line("Btn_Settings/Text"));
    }

    [Fact]
    public void SettingsTogglesWriteMusicData()
    {
        string dir = Start();
        Player.Do("click Btn_Settings");
        Player.Do("click AudioBG/opentog");
        Assert.False(Hub.AudioManager.IsPlayAudioBgm);
        // The background music setting is written to musicdata.txt in the save folder.
        Assert.Contains("\"bgm\":0", File.ReadAllText(Path.Combine(dir, "musicdata.txt")));
        File.WriteAllText(Path.Combine(dir, "Tx_Numplain.txt"), "1");
        // Asking ReadD002File for "plain.txt" in this folder gives null, even though a file whose
        // name ends that way is there.
        Assert.Null(FileSystemHelper.ReadD002File(dir + "/", "plain.txt"));
        // The restart reads the saved setting back, so the toggle shows off.
        Start(dir);
        Player.Do("click Btn_Settings");
        Assert.EndsWith("[toggle off]", Line("AudioBG/opentog"));
    }

    [Fact]
    public void RulesHaveEightPagesAndStorySeven()
    {
        Start();
        Player.Do("click Btn_GameRules");
        Assert.NotNull(Line("Im_Ctt_01/Im_Title/Tx_Title"));
        // Left from the first rules page wraps to page 8.
        Player.Do("click UI_Pop_GameRules(Clone)/Btn_Left");
        Assert.Null(Line("Im_Ctt_01/Im_Title/Tx_Title"));
        Assert.True(GameObject.Find("Im_Ctt_08").activeSelf);
        Assert.DoesNotContain(Hub.LanguageManager.Seer_Describe_01, Player.Screen());   // the civilian's card
        Player.Do("click UI_Pop_GameRules(Clone)/Btn_Left");
        Assert.DoesNotContain(Hub.LanguageManager.Seer_Describe_01, Player.Screen());   // the guard's card, with the guard's icon
        Assert.Equal(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.Guard), GameObject.Find("Im_Ctt_07").transform.Find("Im_Guard").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Player.Do("click UI_Pop_GameRules(Clone)/Btn_Left");
        Assert.Equal(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.Seer), GameObject.Find("Im_Ctt_06").transform.Find("Im_Seer").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Player.Do("click UI_Pop_GameRules(Clone)/Btn_Close");
        Player.Do("click Btn_NoviceTeaching");
        // Left from the first story page wraps to page 7, and Right from there wraps to page 1.
        Player.Do("click UI_Pop_Story(Clone)/Btn_Left");
        Assert.NotNull(Line("Story_Page07/Im_Describe/Text"));
        Assert.Contains(Hub.LanguageManager.CurrencySys, Line("Im_Chapter/Text"));
        Player.Do("click UI_Pop_Story(Clone)/Btn_Right");
        Assert.NotNull(Line("Story_Page01/Im_Describe/Text"));
        // Four more Right clicks reach the page that shows the WolfMan name.
        for (int i = 0; i < 4; i++) Player.Do("click UI_Pop_Story(Clone)/Btn_Right");
        Assert.EndsWith("\"" + Hub.LanguageManager.WolfMan + "\"", Line("Im_WolfMan/Text"));
    }

    [Fact]
    public void BuyAnAvatarWithCoinsThenEquipIt()
    {
        Start();
        // Enough for one 100-coin avatar, which leaves the 50 checked below.
        Hub.CurrencyManager.Coin = 150;
        Player.Do("click Btn_Frame");
        Tap("Hdp_02");
        Player.Do("click Btn_Option");
        Player.Do("click Btn_Purchase");
        Assert.Contains("0001", Saved<List<string>>("Hdps"));
        Assert.Equal(50, Saved<int>("Coins"));
        Player.Do("click Btn_Frame");
        // Clicking the frame button twice reopens the selection panel, which should now list 22
        // avatar buttons.
        Player.Do("click Btn_Frame");
        Assert.Equal(22, Player.Elements().Count(e => e.line.Contains("Im_HdpRow(Clone)/Hdp_0") && e.line.EndsWith("[button]")));
        Tap("Hdp_02");
        Player.Do("click Btn_Option");
        Assert.Equal("0001", Saved<string>("CurrentHdp"));
        Assert.Null(Line("UI_Normal_SelectHdp(Clone)/ImGoalBG/ImGoalPosition/Pa_Btns/Im_HdpRow(Clone)/Hdp_01"));
    }

    [Fact]
    public void AchievementUnlockPopupThenClaimOnce()
    {
        Start();
        // A fresh start already unlocks E007, and key W adds E008.
        Assert.Contains("E007", Saved<List<string>>("AchsAchieved"));
        Player.Do("key W");
        Assert.Contains("E008", Saved<List<string>>("AchsAchieved"));
        Player.Do("click Btn_MyAch");
        Player.Do("click UI_Pop_Ach(Clone)/Btn_Left");
        Tap("Btn_Ach", 1);
        Assert.EndsWith("\"" + Hub.LanguageManager.Achieved + "\"", Line("Tx_State"));
        Player.Do("click Btn_GetReward");
        // Only one reward is paid: 5 starting coins plus 10 makes 15, and only E007 is recorded as
        // claimed.
        Player.Do("click Btn_GetReward");
        Assert.Equal(15, Saved<int>("Coins"));
        Assert.Equal(new List<string> { "E007" }, Saved<List<string>>("AchsGetReward"));
    }

    [Fact]
    public void StatisticsShowTheCounters()
    {
        Start();
        // Key E sets the counters; TotalNum reads 100.
        Player.Do("key E");
        Player.Do("click Btn_DataStatistics");
        Assert.EndsWith("\"100\"", Line("Im_TotalNum/Tx_Tt/Tx_Ctt"));
        // The entry count is on the second statistics page, not the first.
        Assert.Null(Line("Im_EnterGameNum/Tx_Tt/Tx_Ctt"));
        Player.Do("click UI_Pop_DataStatistics(Clone)/Btn_Right");
        Assert.EndsWith("\"1\"", Line("Im_EnterGameNum/Tx_Tt/Tx_Ctt"));
    }

    [Fact]
    public void ChosenRoleCostsOneCoinAndLoadsTheBattle()
    {
        Start();
        Player.Do("click Btn_NFPVE");
        Player.Do("click Btn_Choose");
        Player.Do("click Btn_Seer");
        // Choosing a role costs one coin: 5 becomes 4.
        Assert.Equal(4, Saved<int>("Coins"));
        Assert.NotNull(GameObject.Find("Scn_BattleSA_Mgr"));
    }

    [Fact]
    public void QuitFromMenuAndFromBanner()
    {
        Start();
        Player.Do("click UI_Normal_MainScn(Clone)/Btn_Quit");
        // The quit button calls Application.Quit, which the engine records as a quit request.
        Assert.True(Engine.QuitRequested);
        Start();
        Player.Do("click UI_Fix_MScnTopBanner(Clone)/Btn_Quit");
        Player.Do("click UI_Pop_Quit(Clone)/Btn_Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void DebugKeysSaveAndProgressReloads()
    {
        string dir = Start();
        Player.Do("key E");
        Player.Do("key W");
        Player.Do("key Q");
        // After keys E, W and Q the saved list of unlocked achievements is empty.
        Assert.Empty(Saved<List<string>>("AchsAchieved"));
        Start(dir);
        // On restart the counters from key E are loaded back, E007 is unlocked again at start, and
        // the coins are 5.
        Assert.Equal(100, Hub.DataStore.TotalNum);
        Assert.Equal(50, Hub.DataStore.IdentifyPerfectNum);
        Assert.Equal(new List<string> { "E007" }, Hub.AchManager.AchievedIds);
        Assert.Equal(5, Hub.CurrencyManager.Coin);
    }
}
