/*
 * Drives the menus, level selection, squad purchase and battle through scene loads and typed
 * command lines, then checks the active scene, which objects are shown and the saved PlayerPrefs
 * values. Each test starts from cleared PlayerPrefs, timeScale 1 and no ended flag, so any value a
 * test does not seed starts at its default. A null scene passed to Run keeps the current scene and
 * only types the commands, so several Run calls within one test continue the same game.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameFlowTests : SceneTest
{
    /// <summary>
    /// The trailing space separates the command from the button name each test appends.
    /// </summary>
    const string Squad = "playerselection.Button_control ";

    [Fact]
    public void MainMenuShowsAdsOpensTwoLevelsAndRoutesItsButtons()
    {
        string log = Run("MainMenu");
        Assert.Contains("banner", log);
        Assert.Contains("ad 0", log);
        // On a fresh run, loading the main menu alone leaves Level at 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));

        Run(null, "Mainmenu.Button_click Exit");
        Assert.True(Object("exit_panel").activeSelf);
        Run(null, "Mainmenu.Button_click No");
        Assert.False(Object("exit_panel").activeSelf);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Run(null, "Mainmenu.Button_click More"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details", Run(null, "Mainmenu.Button_click Rate"));
        Run(null, "Mainmenu.Button_click Yes");
        Assert.True(Engine.Ended);
        Run(null, "Mainmenu.Button_click Play");
        Assert.Equal("LevelSelection", ActiveScene);
    }

    [Fact]
    public void LevelSelectionOpensLevelsBelowLevelAndStartsTheChosenOne()
    {
        Run("MainMenu", "Mainmenu.Button_click Play");
        // With Level 2, buttons 0 and 1 open, and Range(2, 10) checks that buttons 2 through 11
        // stay shut; entering the selection also seeds Cash at 500.
        Assert.Equal(new[] { true, true }, Enumerable.Range(0, 2).Select(i => Find<Button>(i.ToString()).interactable));
        Assert.All(Enumerable.Range(2, 10), i => Assert.False(Find<Button>(i.ToString()).interactable));
        Assert.Equal(500, PlayerPrefs.GetInt("Cash"));

        Run(null, "Levelcom.BtnControl 1");
        Assert.Equal("PlayerSelection", ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("Levelup"));
        Run(null, Squad + "back");
        // Going back from squad selection after choosing level 1 raises Cash from 500 to 750.
        Assert.Equal(750, PlayerPrefs.GetInt("Cash"));
        Run(null, "Levelcom.backtomain");
        Assert.Equal("MainMenu", ActiveScene);
    }

    [Fact]
    public void SavedLevelIsKeptAndAnUnknownLevelupLeavesCash()
    {
        PlayerPrefs.SetInt("Level", 5);
        PlayerPrefs.SetInt("Levelup", 12);
        PlayerPrefs.SetInt("Cash", 42);
        Run("MainMenu", "Mainmenu.Button_click Play");
        // A saved Level of 5 opens buttons 0 to 4, and the Levelup of 12 leaves the saved Cash of
        // 42 untouched on this path.
        Assert.True(Find<Button>("4").interactable);
        Assert.False(Find<Button>("5").interactable);
        Assert.Equal(42, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void SquadIsBoughtAndRefundedWithinCash()
    {
        Run("MainMenu", "Mainmenu.Button_click Play", "Levelcom.BtnControl 0", Squad + "play");
        Assert.True(Object("Selection_Panel").activeSelf);
        // Three plus and one minus leave two of the first member, and one plus1 buys one of the
        // second; together they cost 500 - 320 = 180.
        Run(null, Squad + "selection_ok", Squad + "plus", Squad + "plus", Squad + "plus", Squad + "plus1", Squad + "minus");
        Assert.False(Object("Selection_Panel").activeSelf);
        Assert.Equal("2", Find<Text>("first").text);
        Assert.Equal("1", Find<Text>("second").text);
        Assert.Equal(320, PlayerPrefs.GetInt("Cash"));

        // The first two plus4 take Cash from 320 to 40, so each costs 140; the third needs 140
        // with only 40 left, so it is refused, the count stays at 2 and the cash panel opens.
        Run(null, Squad + "plus4", Squad + "plus4", Squad + "plus4");
        Assert.Equal("2", Find<Text>("fifth").text);
        Assert.Equal(40, PlayerPrefs.GetInt("Cash"));
        Assert.True(Object("enough_Cash_panel").activeSelf);
        Run(null, Squad + "ok");
        Assert.False(Object("enough_Cash_panel").activeSelf);
        Run(null, Squad + "back");
        Assert.Equal("LevelSelection", ActiveScene);
    }

    [Fact]
    public void EachRefundReturnsItsPriceAndOnlyForABoughtMember()
    {
        PlayerPrefs.SetInt("Cash", 1000);
        // A refund with nothing bought changes nothing.
        Run("PlayerSelection", Squad + "minus");
        Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
        // The slot suffixes "" through "4" address the first through fifth members, whose counts
        // must all return to 0.
        foreach (string slot in new[] { "", "1", "2", "3", "4" })
        {
            Run(null, Squad + "plus" + slot);
            Assert.True(PlayerPrefs.GetInt("Cash") < 1000);
            Run(null, Squad + "minus" + slot);
            Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
        }
        Assert.Equal(new[] { "0", "0", "0", "0", "0" }, new[] { "first", "second", "third", "fourth", "fifth" }.Select(t => Find<Text>(t).text));
    }

    [Fact]
    public void PlayWithASquadSavesItAndLoadsTheBattle()
    {
        string log = Run("MainMenu", "Mainmenu.Button_click Play", "Levelcom.BtnControl 0", Squad + "plus", Squad + "plus2", Squad + "play");
        Assert.Contains("ad 1", log);
        // plus buys the first member and plus2 the third, so p1 and p3 are saved as 1 and the
        // others as 0.
        Assert.Equal(new[] { 1, 0, 1, 0, 0 }, new[] { "p1", "p2", "p3", "p4", "p5" }.Select(PlayerPrefs.GetInt));
        Assert.True(Object("loading_panel").activeSelf);

        Run(null, "wait 1");
        // One second later the scene is still PlayerSelection; only the play press on the loading
        // screen moves it to gameplay.
        Assert.Equal("PlayerSelection", ActiveScene);
        log = Run(null, "LoadingScreen.ButtonPress play");
        Assert.DoesNotContain("Exception", log);
        Assert.Equal("gameplay", ActiveScene);
    }

    [Fact]
    public void BattleDeploysTheSquadCountsUnitsAndRewardsVictory()
    {
        Run("MainMenu", "Mainmenu.Button_click Play", "Levelcom.BtnControl 0", Squad + "plus", Squad + "plus", Squad + "plus1", Squad + "play", "wait 1", "LoadingScreen.ButtonPress play");
        Assert.Equal("gameplay", ActiveScene);
        // Three units per side are deployed, indices 0 to 2, so slot 3 stays hidden on both sides.
        Assert.True(Object("PT1_2").activeSelf && Object("ET1_2").activeSelf);
        Assert.False(Object("PT1_3").activeSelf || Object("ET1_3").activeSelf);
        Run(null, "off ET1_0");
        Assert.Equal("3", Find<Text>("Enemy_text").text);
        Assert.Equal("2", Find<Text>("player_text").text);

        string log = Run(null, "off PT1", "wait 3");
        Assert.Single(log.Split('\n'), line => line.Contains("ad 2"));
        Assert.True(Object("victory_menu").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        // Start cash 500, less 180 for the squad, plus a victory reward of 200; Level rises from 2
        // to 3 and the ad is logged once.
        Assert.Equal(500 - 180 + 200, PlayerPrefs.GetInt("Cash"));
        Run(null, "game_manger.Btn_control Next");
        Assert.Equal("LevelSelection", ActiveScene);
        // Levelup goes from the chosen 0 to 1 on Next.
        Assert.Equal(1, PlayerPrefs.GetInt("Levelup"));
    }

    /// <summary>
    /// Seeds Level, Levelup and the squad counts p1 to pN, then loads the battle directly, skipping
    /// the menus.
    /// </summary>
    static void Battle(int level, int levelup, params int[] squad)
    {
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("Levelup", levelup);
        for (int k = 0; k < squad.Length; k++)
            PlayerPrefs.SetInt("p" + (k + 1), squad[k]);
        Run("gameplay");
    }

    [Fact]
    public void DeployedSlotsTakeTheMaterialOfTheirUnitType()
    {
        // Levelup 3 selects the ET4_ and PT4_ slots; the counts 2, 1, 0, 3, 0 fill six slots in
        // order, two with type 1, one with type 2 and three with type 4, so slot 5 is shown and
        // slot 6 is not.
        Battle(5, 3, 2, 1, 0, 3, 0);
        string[] types = Enumerable.Range(0, 6).Select(i => Object("ET4_" + i).GetComponentInChildren<SkinnedMeshRenderer>().material.name).ToArray();
        Assert.Equal(new[] { "unit type 1", "unit type 1", "unit type 2", "unit type 4", "unit type 4", "unit type 4" }, types);
        Assert.True(Object("PT4_5").activeSelf);
        Assert.False(Object("ET4_6").activeSelf);

        // A Levelup of 12 only has to run for a tenth of a second without an exception being
        // logged.
        Battle(2, 12, 1);
        Assert.DoesNotContain("Exception", Run(null, "wait 0.1"));
    }

    [Fact]
    public void ALostOrReplayedBattleGrantsNothing()
    {
        // With Level 3 and Levelup 0, even the victory after Retry leaves Level at 3 and Cash at
        // 0, unlike the Level 2 case that paid 200.
        Battle(3, 0, 1);
        Run(null, "off ET1", "wait 1");
        Assert.True(Object("defeat_menu").activeSelf);
        Assert.False(Object("victory_menu").activeSelf);

        Run(null, "game_manger.Btn_control Retry", "off PT1", "wait 1");
        Assert.True(Object("victory_menu").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void PauseHoldsTheBattleUntilResumeAndMainRestartsTime()
    {
        Battle(2, 0, 1);
        // While paused, timeScale stays 0 and the two-second wait does not bring victory; it comes
        // only after Resume and another second.
        Run(null, "game_manger.Btn_Pause", "off PT1", "wait 2");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Object("pause_menu").activeSelf);
        Assert.False(Object("victory_menu").activeSelf);

        Run(null, "game_manger.Btn_control Resume", "wait 1");
        Assert.False(Object("pause_menu").activeSelf);
        Assert.True(Object("victory_menu").activeSelf);

        Run(null, "game_manger.Btn_Pause", "game_manger.Btn_control Main");
        Assert.Equal("MainMenu", ActiveScene);
        // Leaving for the main menu from pause restores timeScale to 1.
        Assert.Equal(1, Time.timeScale);
    }
}
