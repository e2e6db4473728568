using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// One test for each job in shared/JOBS.md, played from the scene the job starts in.
public class JobTests : Play
{
    [Fact]
    public void IntroPlaysItsSoundThenOpensTheMenu()
    {
        Load(Scenes.Intro);
        Assert.True(Get<AudioSource>("intro").isPlaying);
        // The level change is pinned between 6 and 6.1 seconds: the intro is still loaded after
        // the first wait and the menu after the second.
        Run("wait 6");
        Assert.Equal(Scenes.Intro, Application.loadedLevelName);
        Run("wait 0.1");
        Assert.Equal("mainmenuscene", Application.loadedLevelName);
    }

    [Fact]
    public void MenuShowsTheSavedHighScoreAndCoinsInScaledText()
    {
        // The key=value strings give the saved values the menu must show, with 12 as the high
        // score text and 5 as the coin count.
        Load("mainmenuscene", 1, "highscore=12", "GINGYcoins=5");
        Assert.Equal("High Score: 12", Text("highscorepanel"));
        var coins = Get<GUIText>("coins");
        Assert.Equal(": 5", coins.text);
        Assert.Equal(32, coins.fontSize);
        Assert.Equal(new Vector2(20, -20), coins.pixelOffset);
    }

    [Fact]
    public void MenuPanelsOpenAndClose()
    {
        Load("mainmenuscene");
        Run("tap store_button");
        Assert.True(Live("backarrowbutton"));
        Assert.False(Live("store_button") || Live("highscorepanel"));
        // Each store picture opens its own buy page and hides the back arrow, and backbutton2
        // closes the page and brings the arrow back, so each pass through the loop starts from the
        // same store state.
        foreach (var (picture, page) in new[] { ("characterspic", "buycharacterspic"), ("levelspic", "buylevelspic"), ("powerupspic", "buypowerupspic"), ("minigamespic", "buyminigamespic") })
        {
            Run("tap " + picture);
            Assert.True(Live(page));
            Assert.False(Live("backarrowbutton"));
            Run("tap backbutton2");
            Assert.False(Live(page));
            Assert.True(Live("backarrowbutton"));
        }
        Run("tap backarrowbutton");
        Assert.True(Live("store_button") && Live("highscorepanel"));
        Assert.False(Live("backarrowbutton"));
        Run("tap options_button");
        Assert.False(Live("highscorepanel"));
        Run("tap store_button", "tap backarrowbutton", "tap char_select_button");
        Assert.False(Live("highscorepanel"));
    }

    // Opens the buy page, taps the box, then answers the dialog.
    static void Buy(string page, int box, string answer = "yepbox")
    {
        Run("tap store_button", "tap " + page, "tap artbox" + box);
        Assert.True(Live("yepbox"));
        Run("tap " + answer, "wait 0.04");
        Assert.False(Live("yepbox"));
    }

    [Fact]
    public void BuyingACharacterTakesItsCoinsLocksItsBoxAndUnlocksIt()
    {
        Load("mainmenuscene", 1, "GINGYcoins=10");
        // Refusing with Nobox leaves the character unbought; the second, accepted try costs 4
        // coins, taking 10 down to 6 in both PlayerPrefs and the coin label.
        Buy("characterspic", 2, "Nobox");
        Assert.Equal(0, PlayerPrefs.GetInt("Char2Bought"));
        Run("tap artbox2", "tap yepbox", "wait 0.04");
        Assert.Equal(1, PlayerPrefs.GetInt("Char2Bought"));
        Assert.Equal(6, PlayerPrefs.GetInt("GINGYcoins"));
        Assert.Equal(": 6", Get<GUIText>("coins").text);
        // The bought box's collider is disabled so it takes no more taps, and only the lock for
        // character 2 is hidden.
        Assert.False(Get<BoxCollider>("artbox2").enabled);
        Assert.False(Live("kittylock"));
        Assert.True(Live("bunnylock"));
    }

    [Fact]
    public void BuyingALevelLetsItsButtonSwitchItOnAndOff()
    {
        Load("mainmenuscene", 1, "GINGYcoins=10");
        // Level 1 costs 2 coins, taking 10 down to 8, and its enable button then toggles both the
        // saved EnableLevel1 and greenbox1 on each tap.
        Buy("levelspic", 1);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Bought"));
        Assert.Equal(8, PlayerPrefs.GetInt("GINGYcoins"));
        Run("tap Enable_object_button1", "wait 0.04");
        Assert.Equal(1, PlayerPrefs.GetInt("EnableLevel1"));
        Assert.True(Live("greenbox1"));
        Run("tap Enable_object_button1");
        Assert.Equal(0, PlayerPrefs.GetInt("EnableLevel1"));
        Assert.False(Live("greenbox1"));
        // Each button toggles its own level, whatever was tapped before and whatever else is on.
        Run("tap artbox2", "tap yepbox", "wait 0.04", "tap coins", "tap Enable_object_button1", "tap Enable_object_button2", "tap coins", "wait 0.04");
        Assert.Equal(1, PlayerPrefs.GetInt("EnableLevel1"));
        Assert.Equal(1, PlayerPrefs.GetInt("EnableLevel2"));
        Run("tap Enable_object_button1");
        Assert.Equal(0, PlayerPrefs.GetInt("EnableLevel1"));
        Assert.Equal(1, PlayerPrefs.GetInt("EnableLevel2"));
        Assert.True(Live("greenbox2"));
    }

    /// <summary>
    /// Power-up 3 costs 6 coins and minigame 4 costs 8, so 10 coins leave 4 and 2.
    /// </summary>
    [Theory]
    [InlineData("powerupspic", 3, "Power3Bought", 4)]
    [InlineData("minigamespic", 4, "MiniGame4Bought", 2)]
    public void BuyingAPowerUpOrAMinigame(string page, int box, string bought, int coinsLeft)
    {
        Load("mainmenuscene", 1, "GINGYcoins=10");
        Buy(page, box);
        Assert.Equal(1, PlayerPrefs.GetInt(bought));
        Assert.Equal(coinsLeft, PlayerPrefs.GetInt("GINGYcoins"));
    }

    [Fact]
    public void SwipingStepsThroughTheCharactersAndSavesABoughtOne()
    {
        // Swiping left from Gingy shows the squirrel and, since Char1Bought is 1, saves
        // EnableChar1 as 1; two swipes right reach the monkey and clear it. A single
        // DESTROYCHARSELECT afterwards shows the swipes leave no extra copies of it.
        Load("mainmenuscene", 1, "Char1Bought=1");
        Assert.True(Live("gingyidle1(Clone)"));
        Run("swipe charecter_changer left", "wait 0.02");
        Assert.True(Live("squirrelidle1(Clone)"));
        Assert.False(Live("gingyidle1(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("EnableChar1"));
        Run("swipe charecter_changer right", "swipe charecter_changer right", "wait 0.02");
        Assert.True(Live("monkeyidle1(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("EnableChar1"));
        Assert.Single(Object.FindObjectsOfType(typeof(DESTROYCHARSELECT)));
    }

    [Fact]
    public void StartingARunLoadsTheEnabledWorldWeatherAndPowerUpIcons()
    {
        // EnableLevel2 puts the highway in place of the default world and sets the snow weather
        // flag, and Power1Bought makes only the invincibility icon appear, not the truck's.
        Load("mainmenuscene", 5, "EnableLevel2=1", "Power1Bought=1");
        Run("tap restartbuttonpic", "wait 0.02");
        Assert.Equal("maingamescene", Application.loadedLevelName);
        Assert.True(Live("highway(Clone)"));
        Assert.False(Live("gingyworld(Clone)"));
        Assert.True(Get<Animator>("weather").Bools["SnoW"]);
        Assert.True(Live("invincibilitypic(Clone)"));
        Assert.False(Live("truckpicbutton(Clone)"));
        Assert.True(ChartboostAndroid.Started);
    }

    [Fact]
    public void HoldingTheTapperChargesAJumpAndGingyLandsAgain()
    {
        Load("maingamescene");
        // After a 0.14-second hold Gingy must be above -2 and jumping, and 1.5 seconds later back
        // at -2.85 to three decimals, with land set.
        Run("wait 0.5", "hold tapper 0.14", "wait 0.1");
        var gingy = Get<CHARACTORGINGY>("Gingy_charactor");
        Assert.True(gingy.transform.position.y > -2);
        Assert.True(gingy.GetComponent<Animator>().Bools["jump"]);
        Run("wait 1.5");
        Assert.Equal(-2.85f, gingy.transform.position.y, 3);
        Assert.True(gingy.GetComponent<Animator>().Bools["land"]);
    }

    [Fact]
    public void CandyPassingGingyScoresAndTheRunSpeedsUpAt40Seconds()
    {
        Load("maingamescene");
        // The speed step is pinned between 39 and 41 seconds of play: 6.5 before it, 9 after it,
        // and every live candy takes the same 9.
        Survive(39);
        var gingy = Get<CHARACTORGINGY>("Gingy_charactor");
        Assert.Equal(6.5f, gingy.speed2);
        Survive(2);
        Assert.Equal(9f, gingy.speed2);
        Assert.True(gingy.gingyalive);
        Assert.True(Score() >= 10);
        Assert.All(Object.FindObjectsOfType(typeof(CANDYSPEED)).Cast<CANDYSPEED>(), candy => Assert.Equal(9f, candy.speed1));
    }

    [Fact]
    public void CandyKillsGingyThenTheDeathMenuPlaysAgainOrGoesToTheMenu()
    {
        Load("maingamescene", 5);
        // The ad counter carries over between tests, so its value is read here and one more
        // showing is expected after Gingy dies.
        int shown = ChartboostAndroid.Shown;
        Survive(8);
        Run("wait 5");
        Assert.False(Live("Gingy_charactor"));
        Assert.False(Get<Animator>("wholeground").enabled);
        Assert.True(Score() > 0);
        Assert.Equal(Score(), PlayerPrefs.GetInt("highscore"));
        Assert.Equal("High Score: " + Score(), Text("highscore"));
        Assert.Equal(shown + 1, ChartboostAndroid.Shown);
        Run("tap restartbuttonpic", "wait 0.02");
        Assert.Equal("Score: 0", Text("score"));
        Assert.True(Live("Gingy_charactor"));
        Run("wait 8", "tap menubuttonpic", "wait 0.02");
        Assert.Equal("mainmenuscene", Application.loadedLevelName);
    }

    [Fact]
    public void TheTruckTakesOneHitThenBlowsUp()
    {
        Load("maingamescene", 1, "Power2Bought=1");
        // Taking the truck uses up the saved power-up and hides Gingy's sprite; once the blast
        // appears, within 8 seconds, Gingy must be alive and visible again a second later.
        Run("tap truckpicbutton(Clone)");
        Assert.True(Live("Truck(Clone)"));
        Assert.False(Get<SpriteRenderer>("Gingy_charactor").enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("Power2Bought"));
        Assert.True(WaitFor(() => Live("bigboom(Clone)"), 8));
        Assert.False(Live("Truck(Clone)"));
        Run("wait 1");
        Assert.True(Get<CHARACTORGINGY>("Gingy_charactor").gingyalive);
        Assert.True(Get<SpriteRenderer>("Gingy_charactor").enabled);
    }

    [Fact]
    public void InvincibilityLetsCandyPassFor20Seconds()
    {
        Load("maingamescene", 1, "Power1Bought=1");
        var gingy = Get<CHARACTORGINGY>("Gingy_charactor");
        // Gingy must still be alive at 19 seconds with at least 4 points and dead by 25, so the
        // protection ends between the two.
        Run("tap invincibilitypic(Clone)", "wait 19");
        Assert.True(gingy.gingyalive);
        Assert.True(Score() >= 4);
        Run("wait 6");
        Assert.False(gingy.gingyalive);
    }

    [Fact]
    public void TheRocketLauncherFiresThreeRockets()
    {
        Load("maingamescene", 1, "Power3Bought=1");
        Assert.False(Live("firebutton"));
        // The fire button appears only after the launcher icon is tapped and is gone after the
        // third shot. The last rocket moving 5 units in 0.5 seconds, to one decimal, pins its
        // speed at 10 units a second.
        Run("tap rocketlauncherpic(Clone)", "tap firebutton", "wait 0.3", "tap firebutton", "wait 0.3", "tap firebutton");
        var rockets = Object.FindObjectsOfType(typeof(ROCKETBULLET)).Cast<ROCKETBULLET>().ToArray();
        Assert.Equal(3, rockets.Length);
        Assert.False(Live("firebutton"));
        float x = rockets[2].transform.position.x;
        Run("wait 0.5");
        Assert.Equal(x + 5, rockets[2].transform.position.x, 1);
    }

    [Fact]
    public void HealthBarTakesThreeHitsThenGingyIsVulnerable()
    {
        Load("maingamescene", 1, "Power4Bought=1");
        Run("tap healthicon(Clone)", "wait 0.02");
        // After the second hit the bar shows its healthD2 state and Gingy's box collider is off;
        // after the third the bar is removed, the collider is back and Gingy must die within 6
        // seconds.
        var hits = Get<HEALTHCOLIDERSCRIPT>("healthcolider(Clone)");
        Assert.True(WaitFor(() => hits.TimesHit == 2, 12));
        Run("wait 1.5");
        Assert.True(Get<Animator>("healthbar(Clone)").Bools["healthD2"]);
        Assert.False(Get<CHARACTORGINGY>("Gingy_charactor").boxCol.enabled);
        Assert.True(WaitFor(() => hits.TimesHit == 3, 6));
        Run("wait 1.1");
        Assert.False(Live("healthbar(Clone)"));
        Assert.True(Get<CHARACTORGINGY>("Gingy_charactor").boxCol.enabled);
        Assert.True(WaitFor(() => !Get<CHARACTORGINGY>("Gingy_charactor").gingyalive, 6));
    }

    [Fact]
    public void TheBossComesAfterTheLightShowAndFiveGumdropsBeatItForACoin()
    {
        Load("maingamescene", 3);
        Survive(45.1);
        var gingy = Get<CHARACTORGINGY>("Gingy_charactor");
        Assert.True(gingy.stormscript.Bstorm);
        Assert.True(Get<objectcolor>("Ground1").lightshowactive);
        // At 45.1 seconds the storm and the light show are on and the boss has replaced the candy
        // spawner; the hit button follows 7 seconds later.
        Assert.True(Live("Boss1(Clone)"));
        Assert.False(Live("candyspawner") || Live("hitbuttton"));
        Survive(7);
        Assert.True(Live("hitbuttton"));
        // A press released off the button leaves it shrunk once, however often it is pressed so.
        var button = Get<ATTACKBUTTON>("hitbuttton").transform;
        PressOff("hitbuttton");
        Survive(2.1);
        PressOff("hitbuttton");
        // 0.85 and not 0.7225, its square, shows the second press did not shrink the button again.
        Assert.Equal(0.85f, button.localScale.x, 3);
        // The last hit lands after the ball or burst has gone but before its flag is cleared,
        // and one more hit follows it.
        var boss = Get<BOSS1>("Boss1(Clone)");
        Survive(20, attack: true, until: () => boss.boss1health == 1);
        Survive(30, until: () => boss.ballpower && !Live("B1Energy_ball(Clone)") || boss.burstpower && !Live("b1Burst(Clone)"));
        boss.bossdamaged();
        boss.bossdamaged();
        Survive(2, until: () => !Live("Boss1(Clone)"));
        Assert.False(Live("Boss1(Clone)"));
        // The boss's reward is exact: one coin saved and the run speed raised to 11.5, and the
        // candy spawner is back within 1.1 seconds.
        Assert.Equal(1, PlayerPrefs.GetInt("GINGYcoins"));
        Assert.Equal(11.5f, gingy.speed2);
        Survive(1.1);
        Assert.True(Live("candyspawner(Clone)"));
        Assert.True(gingy.gingyalive);
    }

    [Fact]
    public void EscapeOrTheQuitButtonQuitsAndTheHighScoreIsSavedOnEscapeAndPause()
    {
        Load("maingamescene");
        Survive(8);
        // Pausing after 8 seconds saves the score of 1 as the high score; 3 seconds later the
        // score is 2, and Escape saves that and asks the host to quit.
        Run("pause");
        Assert.Equal(1, PlayerPrefs.GetInt("highscore"));
        Survive(3);
        Assert.Equal(2, Score());
        Assert.False(Host.QuitRequested);
        Run("key Escape");
        Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
        Assert.True(Host.QuitRequested);
        Load("mainmenuscene");
        Run("tap quitbuttonpic");
        Assert.True(Host.QuitRequested);
    }
}
