/*
 * Drives a Game through comma-separated text commands and checks the text state returned after the
 * last command. The tests cover tower building, upgrades, crystal healing, menu hiding, resource
 * checks and payment replies, plus one direct check of level lookup. Each Play call builds its own
 * Game with fresh resource totals.
 */
using System.Linq;
using Assets.Data.Models;
using Assets.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] // every Game loads the stand-in's one scene

public class GameTests
{
    private static string Play(string commands, int gold = 1000, int titanium = 1000, int wood = 1000)
    {
        var game = new Game(gold, titanium, wood);
        // Aggregate ignores each earlier state, so assertions see only the string from the final
        // Run. Because of Split(','), no command can contain a comma.
        return commands.Split(',').Aggregate("", (state, command) => game.Run(command));
    }

    [Fact]
    public void BuildMenuListsWhatIsNotLockedAndABuildChargesAndPlacesTheTower()
    {
        Assert.Matches("^menu: shown\n.*Level 1, Title Cannon tower, GoldText 100, TitaniumText 20, WoodText 50\n.*Bouncer tower.*\n.*EMP tower.*\nGathered", Play("build 0"));
        // Taken from 1000 of each resource, the Bouncer costs 150 gold, 40 titanium and 30 wood.
        Assert.Matches("(?s)^menu: hidden.*gold=850 titanium=960 wood=970\ntoast: Purchased Bouncer tower\n.*object 1: BouncerTower at <0.41, 0.41, -0.41> up <0.58, 0.58, -0.58>",
            Play("build 0,press 2"));
    }

    [Fact]
    public void TakenTriangleCostsNothing()
    {
        Assert.StartsWith("menu: hidden", Play("build 0,press 1,build 0"));
        // The Cannon costs 100, 20 and 50, so these totals show a single charge.
        Assert.Contains("gold=900 titanium=980 wood=950", Play("build 0,press 1,build 0,press 1,tap"));
    }

    [Fact]
    public void UpgradeRaisesTheLevelAndStatOfThatTowerOnly()
    {
        var upgraded = Play("build 0,press 1,build 1,press 1,select 1,press 2,select 1");
        Assert.Contains("button 2: Level 2, Title Damage, GoldText 90, TitaniumText 5, WoodText 25", upgraded);
        Assert.Matches("object 1: .*Damage value=30,.*\n.*object 2: .*Damage value=0,", upgraded);
    }

    [Fact]
    public void LevelOneIsTheFirstEntryAndALevelPastTheLastGetsTheLast()
    {
        var values = new AllDataValues<int> { levels = new[] { 10, 20 } };
        // Level 3 is past both entries, so the lookup returns the last value, 20.
        Assert.Equal(new[] { 10, 20, 20 }, new[] { 1, 2, 3 }.Select(level => ModelUtils.GetLevelDetails(values, level)));
    }

    [Fact]
    public void DamagedCrystalIsHealedByLevelTwo()
    {
        // The heal is charged 90 gold, 10 titanium and 30 wood from the 1000 of each.
        Assert.Matches("gold=910 titanium=990 wood=970\n.*\n.*\n.*Health MaxHealth=600 CurrentHealth=500", Play("hit 300,select 1,press 2"));
    }

    [Fact]
    public void HealingStopsAtMaxHealth() => Assert.Contains("CurrentHealth=600", Play("hit 50,select 1,press 3"));

    [Fact]
    public void TapOffTheUiHidesTheMenuAndATapOnItDoesNot()
    {
        Assert.StartsWith("menu: shown", Play("select 1,tap ui"));
        Assert.StartsWith("menu: hidden", Play("select 1,tap"));
    }

    [Fact]
    public void PressWithoutAllThreeBuysNothingAndExactlyEnoughBuys()
    {
        // Wood of 49 is one short of the Cannon's 50, so nothing is charged and the Crystal stays
        // object 1.
        Assert.Matches("(?s)^menu: hidden.*gold=100 titanium=20 wood=49.*object 1: Crystal", Play("build 0,press 1", 100, 20, 49));
        Assert.Contains("gold=0 titanium=0 wood=0", Play("build 0,press 1", 100, 20, 50));
    }

    [Fact]
    public void PayAnswersThatNothingWasPaidForTheTypedProduct()
    {
        Assert.Contains("pay: Not paid: purchaseitem of 1 x \"Gem pack\"", Play("pay Gem pack"));
        // A bare "pay" yields an empty product name, reported as an empty quoted string.
        Assert.Contains("pay: Not paid: purchaseitem of 1 x \"\"", Play("pay"));
    }
}
