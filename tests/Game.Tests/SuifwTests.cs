// Issue 4 (SUIFW): from the start a form opens, takes a click and closes.
using UnityEngine;
using Xunit;

public class SuifwTests
{
    [Fact]
    public void FormOpensTakesAClickAndCloses()
    {
        Engine.Reset();
        MessageHub.ClearAll();
        Player.StartGame();
        Assert.Contains("UI_Normal_MainScn", Player.Screen());
        Player.Do("click Btn_GameRules");
        Assert.Contains("UI_Pop_GameRules(Clone)/Btn_Close", Player.Screen());
        Player.Do("click UI_Pop_GameRules(Clone)/Btn_Close");
        Assert.DoesNotContain("UI_Pop_GameRules", Player.Screen());
        Assert.Contains("UI_Normal_MainScn", Player.Screen());
    }
}
