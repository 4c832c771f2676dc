// The second app (logon, main panel, contacts, ID card, mission, agent list) from its start.
using SUIFW;
using UnityEngine;
using Xunit;

public class PrototypeTests
{
    /// <summary>
    /// Clears the save and the message hub before the prototype starts, so each test begins from
    /// the same state whatever ran earlier.
    /// </summary>
    static void Start() { Fresh.Save(); MessageHub.ClearAll(); Player.StartPrototype(); }

    /// <summary>
    /// Opens the logon input with Btn_SwLgn, fills ID and password, then clicks Btn_Lgn. It does
    /// not run the engine afterwards, so a caller sees the screen as it is right after the click.
    /// </summary>
    static void LogOn(string id, string pw)
    {
        Player.Do("click Btn_SwLgn");
        Player.Do("type IF_ID " + id);
        Player.Do("type IF_PW " + pw);
        Player.Click(GameObject.Find("Btn_Lgn"));
    }

    /// <summary>
    /// This account and password are the pair the tests expect to reach the main panel. The engine
    /// runs until idle so that panel is in place before any check.
    /// </summary>
    static void LogOnAsAgent() { LogOn("agent", "1234"); Engine.RunUntilIdle(); }

    /// <summary>
    /// Shows a form directly, without clicking through the UI. When msg is given, it is sent with
    /// the "cc" key and the payload, so Open("Prop_SdPsnDsr", "Props", "S002") shows the detail for
    /// S002.
    /// </summary>
    static void Open(string form, string msg = null, object payload = null)
    {
        UIManager.GetInstance().ShowUIForms(form);
        if (msg != null) UIManager.GetInstance().SendMessage(msg, "cc", payload);
        Engine.RunUntilIdle();
    }

    [Fact]
    public void RightAccountGoesOnToTheMainPanelWithTheBanner()
    {
        Start();
        LogOnAsAgent();
        string s = Player.Screen();
        Assert.Contains("UI_MainScnPl(Clone)/Btn_CntList", s);
        Assert.Contains("Tx_Nm \"Lin Chen\"", s);
        Assert.Contains("\"LEVEL 3 Active\"", s);
        Assert.DoesNotContain("Btn_Lgn", s);
    }

    [Theory]
    [InlineData("agent", "999")]
    public void WrongPasswordShowsTheHintAndStays(string id, string pw)
    {
        Start();
        LogOn(id, pw);
        // The hint is read before the engine runs. After the run, the logon button must still be
        // on screen and no main panel may have opened.
        Assert.Contains("\"Incorrect account number or password\"", Player.Screen());
        Engine.RunUntilIdle();
        Assert.Contains("UI_LogonInputPl(Clone)/Btn_Lgn", Player.Screen());
        Assert.DoesNotContain("UI_MainScnPl", Player.Screen());
    }

    [Fact]
    public void ContactsListTheAgentsAndChatAppendsTheCannedReply()
    {
        Start();
        LogOnAsAgent();
        Player.Do("click Btn_CntList");
        Assert.Contains("Im_CntList/BtnS004 [button]", Player.Screen());
        Player.Do("click BtnS002");
        Assert.Contains("UIMdr_Cnt(Clone)/Im_CntMask/Tx_Cnt \"Message\"", Player.Screen());
        Player.Do("type IF_Input hello");
        Player.Do("click Btn_SendMsg");
        // The transcript keeps the first "Message" line, then a block with the sender's name and
        // text. The S002 reply follows, every line joined by \r\n.
        Assert.Contains("Message\r\n\r\nLin Chen:\r\nhello\r\n\r\nS002:\r\n Enter what you want this one to say.", Player.Screen());
    }

    [Fact]
    public void IdCardShowsTheProfileAndGoesBack()
    {
        Start();
        LogOnAsAgent();
        Player.Do("click Btn_IDCard");
        Player.Do("click BtnCheck");
        string s = Player.Screen();
        Assert.Contains("Tx_Nm \"Lin\"", s);
        Assert.Contains("Tx_FmyNm \"Chen\"", s);
        Assert.Contains("Tx_Hgt \"178cm\"", s);
        Player.Do("click BtnBack");
        Assert.Contains("UI_MainScnPl(Clone)/Btn_IDCard", Player.Screen());
        Assert.Contains("Tx_Nm \"Lin Chen\"", Player.Screen());   // the banner is back
        Assert.DoesNotContain("UI_CardPl", Player.Screen());
    }

    [Fact]
    public void MissionCloseAndGiveUpBothClose()
    {
        Start();
        LogOnAsAgent();
        // The mission panel is opened again for each button, so each button on its own must close
        // it.
        foreach (string b in new[] { "Btn_Close", "Btn_GiveUp" })
        {
            Player.Do("click Btn_Mission");
            Assert.Contains("UI_MissionPl(Clone)/" + b, Player.Screen());
            Player.Do("click UI_MissionPl(Clone)/" + b);
            Assert.DoesNotContain("UI_MissionPl", Player.Screen());
        }
    }

    [Fact]
    public void AgentListAndPropDetailShowTheAgent()
    {
        Start();
        LogOnAsAgent();
        Open("PlayerListPanel");
        // Only shown, with no message sent; the list still carries each agent's rank text.
        Assert.Contains("BtnS002/Text (1) \"Level 4 Field Agent\"", Player.Screen());
        Open("Prop_SdPsnDsr", "Props", "S002");
        string s = Player.Screen();
        Assert.Contains("Prop_SdPsnDsr(Clone)/Tx_Nm \"Grant\"", s);
        Assert.Contains("\"LEVEL 4\"", s);
        Assert.Contains("Tx_Stt \"On mission\"", s);
    }
}
