// What a player can do, run through the example's scene as a user would type it, and the rules
// of tally and the results steps that play rests on.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine loop, the keyboard and the console are shared, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new instance and so a new Scene, and the Scene constructor calls
/// EngineLoop.Reset, so game time, timers, pressed keys and QuitRequested start from zero every
/// time.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Holds everything the scripts and engine stubs print, such as Debug.Log lines, the resolution
    /// call and the opened page.
    /// </summary>
    private readonly StringWriter console = new StringWriter();
    private readonly Scene scene;

    public GameTests()
    {
        // Redirected before the Scene is built, because Awake and Start already run inside its
        // constructor and their output must be captured too.
        Console.SetOut(console);
        scene = new Scene();
    }

    /// <summary>
    /// Each command goes through Scene.Command exactly as typed at the console; unlike the
    /// example's loop, an exception is not caught here, so a bad command fails the test.
    /// </summary>
    private void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            scene.Command(command);
        }
    }

    /// <summary>
    /// The line the screen's dialog box shows at this moment.
    /// </summary>
    private string Dialog => scene.game.Dialog.text;

    // From the start through the welcome to the choice of character.
    private void ToCharacterChoice()
    {
        // Eight presses, one for each line of the welcome table.
        for (int line = 0; line < 8; line++)
        {
            Run("clickNEXT");
        }
        // wait 1 rounds 1 / 0.02 to 50 frames, enough for the yes and no buttons to appear before
        // clickY is pressed.
        Run("wait 1", "clickY");
    }

    // From the start to the first press in play with the baby.
    private void StartPlay()
    {
        ToCharacterChoice();
        // AH1 is the first of the three character buttons; the test below shows it brings up
        // faceAHB.
        Run("AHclick1");
    }

    // From the start through a stabbing round to the play-again question.
    private void PlayToEnd()
    {
        StartPlay();
        // Three presses on the same bar end the round as a stab. wait 1.5 covers the whole time
        // shift, and the last wait 1 brings back the yes and no buttons.
        Run("clickONE", "clickONE", "clickONE", "clickNEXT", "wait 1.5", "clickNEXT", "clickNEXT", "wait 1");
    }

    [Fact]
    public void WelcomeShowsItsLinesThenAsksAndNoQuits()
    {
        Assert.True(scene.Active("bNEXT"));
        Run("clickNEXT");
        Assert.Equal("Welcome, traveller.", Dialog);
        for (int line = 1; line < 9; line++)
        {
            Run("clickNEXT");
        }
        Assert.Equal("Do you want to play?", Dialog);
        Assert.False(scene.Active("bYES"));
        // The buttons only appear after time passes, not on the press itself.
        Run("wait 1");
        Assert.True(scene.Active("bYES") && scene.Active("bNO"));

        Run("clickN");
        Assert.Equal("Goodbye. Press EXIT to leave.", Dialog);
        Assert.True(scene.Active("bEXIT"));
        Run("clickEXIT");
        // The exit ends in Application.Quit, which in the stub sets this flag.
        Assert.True(EngineLoop.QuitRequested);
    }

    [Fact]
    public void ChosenCharacterPlaysAndThreePressesOnOneBarStab()
    {
        ToCharacterChoice();
        Assert.Contains("Choose a human", Dialog);
        Assert.True(scene.Active("AH1") && scene.Active("AH2") && scene.Active("AH3"));

        Run("AHclick1");
        Assert.True(scene.Active("faceAHB") && scene.Active("ScreenCanvas"));
        Assert.True(scene.Active("B1") && scene.Active("B2") && scene.Active("B3"));

        Run("clickONE");
        Assert.True(scene.Active("greenPowerup10"));
        // Which bars light up again is random, so these checks only ask for none, then at least
        // one.
        Assert.False(scene.Active("B1") || scene.Active("B2") || scene.Active("B3") || scene.Active("B4"));
        Run("wait 1");
        Assert.True(scene.Active("B1") || scene.Active("B2") || scene.Active("B3") || scene.Active("B4"));

        // A press beside the bars is a miss; the first miss fills slot 0.
        Run("clickBG");
        Assert.True(scene.Active("redPowerup0"));
        Run("clickONE", "clickONE");
        Assert.True(scene.Active("greenPowerup12"));
        Assert.Equal("results", scene.game.gameState);
        Assert.Equal("Tim reaches for the knife.", Dialog);
        Assert.True(scene.Active("STAB") && scene.Active("confirmClick") && scene.Active("bNEXT"));
    }

    [Fact]
    public void OutcomeShiftsTimeCountsPeopleAndYesPlaysAgain()
    {
        StartPlay();
        Run("clickONE", "clickONE", "clickONE", "clickNEXT");
        Assert.True(scene.Active("timeShift") && scene.Active("cLIVE1") && scene.Active("NetDeadUI"));
        Assert.False(scene.Active("cLIVE0") || scene.Active("bNEXT"));
        Assert.Equal("People alive on Earth:", Dialog);
        // The counter is read three times: right after the press, 0.2 s later (10 frames) while it
        // runs, and at 1.5 s when the shift has ended. The leading space belongs to the expected
        // text.
        Assert.Equal("7,976,098,900", scene.game.numText.text);
        Run("wait 0.2");
        Assert.Equal("1,984,800,858", scene.game.numText.text);
        Run("wait 1.3");
        Assert.False(scene.Active("timeShift"));
        Assert.True(scene.Active("bNEXT"));
        Assert.Equal(" 119,760,112", scene.game.numText.text);

        Run("clickNEXT");
        Assert.StartsWith("Results:", Dialog);
        Run("clickNEXT", "wait 1");
        Assert.Equal("Do you want to play again?", Dialog);
        Assert.True(scene.Active("bYES") && scene.Active("bNO"));

        Run("clickY");
        Assert.Equal("welcome", scene.game.gameState);
        Assert.Equal("Welcome, traveller.", Dialog);
        // Checks that the press counter, the move counter and the misses were all cleared for a
        // new round.
        Assert.Equal(0, scene.game.cONE + scene.game.moveCount + scene.game.miss);
        Assert.False(scene.Active("redPowerup0") || scene.Active("NetDeadUI"));
        Assert.False(scene.Active("greenPowerup10") || scene.Active("greenPowerup12"));
    }

    [Fact]
    public void NoToPlayingAgainShowsTheQuitText()
    {
        PlayToEnd();
        Run("clickN");
        Assert.Equal("Goodbye. Press EXIT to leave.", Dialog);
        Assert.True(scene.Active("bEXIT"));
        Assert.False(scene.Active("bYES"));
    }

    [Fact]
    public void SentenceGrowsInTimedStepsThenClears()
    {
        Run("sentenceRandomizer");
        Assert.Matches("^It's time for [a-z ]+$", Dialog);
        // bEXIT stays hidden while the sentence grows and only returns once it has cleared.
        Assert.False(scene.Active("bEXIT"));
        Run("wait 1");
        Assert.Matches("^It's time for [a-z ]+ to [a-z]+$", Dialog);
        Run("wait 0.5");
        Assert.Matches("^It's time for [a-z ]+ to [a-z]+ [a-z]+ly$", Dialog);
        Run("wait 0.5");
        Assert.Matches("^It's time for [a-z ]+ to [a-z]+ [a-z]+ly with the [a-z ]+$", Dialog);
        Run("wait 2");
        Assert.Equal("", Dialog);
        Assert.True(scene.Active("bEXIT"));
    }

    [Fact]
    public void AdjectivePickerKeepsTheWordItLooksUp()
    {
        // Called directly on the script. The shown word and aj must match, so the word that is
        // kept is the same one that was looked up.
        scene.game.ajText();
        Assert.Equal(Dialog, scene.game.aj);
    }

    [Fact]
    public void ToggleWindowsFollowsView()
    {
        Run("toggleWindows");
        Assert.True(scene.Active("timView"));
        Assert.False(scene.Active("circuitView"));
        // Command passes "false" through Convert.ChangeType, which turns it into the bool the
        // field holds.
        Run("set view false", "toggleWindows");
        Assert.False(scene.Active("timView"));
        Assert.True(scene.Active("circuitView"));
    }

    [Fact]
    public void EndTurnCountsUp()
    {
        Assert.Equal("EndTurnButton", scene.buttons.thisName);
        Run("endTurn", "endTurn", "endTurn");
        // The carriage returns are removed so that the check also holds where Console writes \r\n
        // line endings.
        Assert.Contains("1\n2\n3\n", console.ToString().Replace("\r", ""));
    }

    [Fact]
    public void RulesSetTheWindowAndAnswerKeys()
    {
        // Both scripts sit on the same holder object, so each must find that one buttonManager.
        Assert.Same(scene.buttons, scene.rules.BM);
        Assert.Same(scene.buttons, scene.buttons.BM);
        Assert.Contains("Screen.SetResolution 1280x800 windowed", console.ToString());
        // The key counts as pressed for a single frame, because Frame clears Input.pressed after
        // the timers run.
        Run("key W");
        Assert.Contains("Application.OpenURL http://warningpage.example/warning.html", console.ToString());
        Assert.False(EngineLoop.QuitRequested);
        Run("key Escape");
        Assert.True(EngineLoop.QuitRequested);
    }

    [Fact]
    public void MoveLimitOverridesAWin()
    {
        StartPlay();
        // Scene sets overNum to 10. Lowering it to 3 makes the third press hit the move limit at
        // the same moment as a win, and the bug outcome takes precedence.
        Run("set overNum 3", "clickONE", "clickONE", "clickONE");
        Assert.Equal("bug", scene.game.TimAction);
        Assert.True(scene.Active("SHOOT"));
        Assert.False(scene.Active("STAB"));
    }

    [Fact]
    public void MissLimitEndsTheRoundAsDead()
    {
        StartPlay();
        // Scene sets killNum to 5; the fifth miss lands in slot 4, since slots are counted from 0.
        for (int press = 0; press < 5; press++)
        {
            Run("clickBG");
        }
        Assert.True(scene.Active("redPowerup4"));
        Assert.Equal("dead", scene.game.TimAction);
        Assert.True(scene.Active("DEAD"));
        Assert.Equal("Too many misses: the human is dead.", Dialog);
    }

    [Fact]
    public void CliveCountWrapsAtTwelve()
    {
        // Set before play begins; a single round takes it from 11 to 12, which wraps round to 0.
        scene.game.CliveCount = 11;
        StartPlay();
        Run("clickONE", "clickONE", "clickONE", "clickNEXT");
        Assert.Equal(0, scene.game.CliveCount);
        Assert.True(scene.Active("cLIVE0"));
        Assert.False(scene.Active("cLIVE11"));
    }
}
