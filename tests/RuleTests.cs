/*
 * Checks the game's rules end to end: each test loads a scene with chosen PlayerPrefs, drives it
 * with commands, then asserts on which named objects are live, on shown text and on stored prefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, listed under the table in shared/JOBS.md.
public class RuleTests : Play
{
    [Fact]
    public void StoreOffersOnlyWhatTheCoinsBuyAndNotWhatIsBought()
    {
        Load("mainmenuscene", 1, "GINGYcoins=5", "Char1Bought=1");
        // With 5 coins and character 1 owned, only artbox2 may bring up the yepbox confirm;
        // artbox3 and artbox1 must not.
        Run("tap store_button", "tap characterspic", "tap artbox3");
        Assert.False(Live("yepbox"));
        Run("tap artbox1");
        Assert.False(Live("yepbox"));
        Run("tap artbox2");
        Assert.True(Live("yepbox"));
        Run("tap Nobox", "tap backbutton2", "tap levelspic");
        Assert.False(Live("Enable_object_button1"));
        // The button is switched on directly so the tap reaches it; EnableLevel1 must still stay 0
        // and greenbox1 hidden.
        Get<BUYLEVELSCRIPT>("buylevelspic").enablegreenbox1.enablebutton();
        Run("tap Enable_object_button1");
        Assert.Equal(0, PlayerPrefs.GetInt("EnableLevel1"));
        Assert.False(Live("greenbox1"));
    }

    [Fact]
    public void APowerUpIconIsIgnoredWhileAnotherRuns()
    {
        Load("maingamescene", 1, "Power1Bought=1", "Power4Bought=1");
        Run("tap invincibilitypic(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("POWERactivated"));
        // While invincibility runs, tapping the health icon must leave it in place, show no health
        // bar and keep Power4Bought.
        Run("tap healthicon(Clone)");
        Assert.True(Live("healthicon(Clone)"));
        Assert.False(Live("healthbar(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("Power4Bought"));
    }

    [Fact]
    public void TheHighScoreOnlyRises()
    {
        Load("maingamescene", 1, "highscore=50");
        Survive(8);
        Assert.True(Score() > 0);
        // Pausing and waiting ends the run; its score must not replace the stored 50.
        Run("pause", "wait 5");
        Assert.False(Live("Gingy_charactor"));
        Assert.Equal(50, PlayerPrefs.GetInt("highscore"));
        Assert.Equal("High Score: 50", Text("highscore"));
    }

    [Fact]
    public void TheCandySetIsUsedOnlyWhenNoLevelIsEnabled()
    {
        Load("maingamescene");
        Run("wait 4.5");
        Assert.Contains(Object.FindObjectsOfType(typeof(CANDYSPEED)), c => c.name.StartsWith("ccane") || c.name.StartsWith("hardc") || c.name.StartsWith("lolip") || c.name.StartsWith("reDmint") || c.name.StartsWith("greEnmint") || c.name.StartsWith("suCka"));
        // Reloading with level 2 enabled, every spawned candy must be a car or hydrant clone.
        Load("maingamescene", 1, "EnableLevel2=1");
        Run("wait 4.5");
        var spawned = Object.FindObjectsOfType(typeof(CANDYSPEED)).Select(c => c.name).ToArray();
        Assert.NotEmpty(spawned);
        Assert.All(spawned, name => Assert.True(name == "car(Clone)" || name == "hydrant(Clone)"));
    }
}
