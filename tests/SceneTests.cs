/*
 * Tests for the scene built by example/Program.cs, each starting from a new Scene. Most tests
 * drive it with command lines as a player would, and some call ScoreCalc or TransitionStarter
 * directly. They then check the texts, colours, scrollbar value and modes against worked totals.
 * One test redirects Console to read the lines that Debug.Log writes.
 */
using System;
using System.Globalization;
using System.IO;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using DoozyUI;
using DoozyUI.Gestures;
using UnityEngine;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// xUnit creates a new instance for each Fact, so no test sees another's scores or modes.
    /// </summary>
    readonly Scene scene = new Scene();

    void Run(params string[] lines)
    {
        // The line itself is the failure message, so a rejected command names itself.
        foreach (string line in lines) Assert.True(scene.Run(line), line);
    }

    [Fact]
    public void StartShowsTheDateUnpadded()
    {
        // The format has no leading zeros, so a single-digit month or day shows as one digit.
        Assert.Equal(DateTime.Now.ToString("M/d/yyyy", CultureInfo.InvariantCulture), scene.calc.dateBox.text);
    }

    [Fact]
    public void PopUpOpensOnZeroAndScoresEachField()
    {
        scene.calc.OpenPopUp(1);
        Assert.Equal("0", scene.popUp.dropdown.options[scene.popUp.dropdown.value].text);
        Assert.Equal(0.5f, scene.scrollbar.value);

        // Field 9 is the road tax, entered as -9.
        Run("score 1 1", "score 2 2", "score 3 3", "score 4 4", "score 5 5", "score 6 6", "score 7 7", "score 8 8", "score 9 -9");
        var c = scene.calc;
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "-9" },
            new[] { c.score1Text.text, c.score2Text.text, c.score3Text.text, c.region1Text.text, c.region2Text.text,
                c.region3Text.text, c.region4Text.text, c.modifierText.text, c.roadText.text });
        Assert.Equal("6", c.cardTotalText.text);
        Assert.Equal("22", c.regionTotalText.text);
        // 6 from cards plus 22 from regions plus modifier 8, minus road -9, gives 45.
        Assert.Equal("45", c.totalText.text);
    }

    [Fact]
    public void ScrollbarFollowsTheSelection()
    {
        Run("score 4 -30");
        Assert.Equal(0f, scene.scrollbar.value);
        Run("score 4 15");
        // The value scales linearly over -30..30: (15 + 30) / 60 = 0.75, -30 gives 0 and 0 gives
        // 0.5.
        Assert.Equal(0.75f, scene.scrollbar.value);
    }

    [Fact]
    public void ScoringCardsSumToTheGoal()
    {
        Run("card 1 5", "card 2 7", "card 3 11");
        Assert.Equal("23", scene.calc.goalText.text);
    }

    [Fact]
    public void UnknownFieldCodesChangeNothing()
    {
        // Run accepts field 10 and card slot 4, yet the total comes from field 4 alone and the
        // goal from card slot 2 alone.
        Run("score 4 9", "card 2 3", "score 10 5", "card 4 18");
        Assert.Equal("9", scene.calc.totalText.text);
        Assert.Equal("3", scene.calc.goalText.text);
    }

    [Fact]
    public void TotalsFollowTheModes()
    {
        Run("score 1 10", "score 4 3", "score 5 7", "score 6 2", "score 7 5", "score 9 4", "score 8 2");
        // 10 + (3 + 7 + 2 + 5) + 2 - 4 = 25.
        Assert.Equal("25", scene.calc.totalText.text);
        Run("easy on");
        // Easy mode drops the road subtraction: 10 + 17 + 2 = 29.
        Assert.Equal("29", scene.calc.totalText.text);
        Run("hard on");
        Assert.Equal("7", scene.calc.regionTotalText.text);
        // Hard mode gives a region total of 7, so 10 + 7 + 2 - 4 = 15.
        Assert.Equal("15", scene.calc.totalText.text);
        Run("score 4 -3", "score 5 -7", "score 6 -2", "score 7 -5");
        // With hard mode on, regions summing to -17 are expected to total 0.
        Assert.Equal("0", scene.calc.regionTotalText.text);
    }

    [Fact]
    public void TotalIsGreenFromTheGoalUp()
    {
        Run("card 1 4", "score 1 3");
        Assert.Equal(Color.red, scene.calc.totalText.color);
        Run("score 1 4");
        // A total equal to the goal of 4 counts as reached, so the comparison is inclusive.
        Assert.Equal(Color.green, scene.calc.totalText.color);
    }

    [Fact]
    public void EachModeTurnsTheOtherOff()
    {
        Run("easy on", "hard on");
        Assert.False(scene.calc.easyToggle.isOn);
        Assert.False(scene.calc.easyMode);
        Run("easy on");
        Assert.False(scene.calc.hardToggle.isOn);
        Assert.False(scene.calc.hardMode);
        Run("easy off");
        Assert.False(scene.calc.easyMode || scene.calc.hardMode);
    }

    [Fact]
    public void TransitionStarterShowsStartsAndTracksTransitions()
    {
        TransitionStarter starter = scene.popUpStarter;
        Assert.False(starter.gameObject.activeSelf);
        var log = new StringWriter();
        // Debug.Log writes to Console, so the redirect captures each transition's log line.
        Console.SetOut(log);
        starter.staysActive = true;
        starter.TransitionIn();
        starter.TransitionIn();
        Assert.True(starter.gameObject.activeSelf);
        Assert.True(starter.InTransition());
        // The second TransitionIn is expected to log nothing while the first is still running.
        Assert.Equal("TransitionScale in\nTransitionFade in\n", log.ToString().Replace("\r", ""));
        starter.TransitionOut();
        Assert.False(starter.InTransition());
        starter.TransitionIn();
        Assert.EndsWith("TransitionFade in\n", log.ToString().Replace("\r", ""));
    }

    [Fact]
    public void AutoRunTransitionKeepsItsObjectOn()
    {
        // This object stands outside any Scene, so only its own Start runs.
        var o = new GameObject("AutoRun");
        o.AddComponent<TransitionStarter>();
        o.AddComponent<TransitionMove>().AutoRun = true;
        o.SendMessage("Start");
        Assert.True(o.activeSelf);
    }

    [Fact]
    public void FadeKeepsItsOwnFlag()
    {
        scene.popUpStarter.SetPos(true);
        scene.popUpStarter.SetFade(false);
        // Clearing the fade flag must not clear the position flag.
        Assert.True(scene.popUpStarter.InTransition());
    }

    [Fact]
    public void DoozyEnumsKeepTheirValues()
    {
        // Casting to int pins each member's number, so a reordered enum fails here.
        Assert.Equal(new[] { 2, 2, 2, 4, 8 }, new[] { (int)SoundType.UIElements, (int)ControllerInputMode.VirtualButton,
            (int)GestureType.Swipe, (int)SimpleSwipe.Down, (int)Swipe.DownRight });
    }
}
