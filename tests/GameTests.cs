/*
 * Drives the game as a person would, through Player.Begin and Player.Command, and checks the
 * printed screen together with a few static counters of the game scripts and the values in
 * PlayerPrefs. The engine, input, time scale and score counters are process-wide statics, so tests
 * run one at a time, and each test starts from an empty prefs file. Typed points count from the
 * top left of the 480×800 screen.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads its scene anew through the player and types the commands a person would.
public class GameTests
{
    public GameTests()
    {
        // xUnit builds a new instance for each test, so no stored best carries over; File.Delete
        // does nothing when the file is absent.
        File.Delete("playerprefs.txt");
    }

    // Loads the scene, runs the commands split at ';' and returns the last screen.
    static string Play(string scene, string commands)
    {
        var screen = Player.Begin(scene);
        // Empty parts are dropped, so an empty string runs no command and returns the first
        // screen.
        foreach (var command in commands.Split(';', System.StringSplitOptions.RemoveEmptyEntries))
        {
            screen = Player.Command(command);
        }
        return screen;
    }

    const string AllBricks = "hit Bullet Brick1;hit Bullet Brick2;hit Bullet Brick3;hit Bullet Brick4";

    [Fact]
    public void TitleOpensTheStageChoiceAndTheHighScores()
    {
        Assert.StartsWith("scene: choice\n", Play("start", "tap 240 525"));
        Assert.StartsWith("scene: Highscore\n", Play("start", "tap 240 625"));
    }

    [Theory]
    [InlineData("ja-JP", "ブロック崩し", "ボール追加")]
    [InlineData("fr-FR", "Brick Break", "Add ball")]
    public void TextsFollowJapaneseVersusAnyOtherLanguage(string culture, string title, string spareBall)
    {
        var before = CultureInfo.CurrentUICulture;
        // systemLanguage reads this culture: "ja" gives Japanese, and any other, here French,
        // gives English. It is restored in finally so that later tests keep their own culture.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            Assert.Contains("text: " + title + " (20)", Play("start", string.Empty));
            Assert.Contains("button: " + spareBall + " at 140,750 200x50", Play("stage1", string.Empty));
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }

    [Theory]
    [InlineData("tap 240 125", "stage1")]
    [InlineData("tap 240 225", "stage2")]
    [InlineData("tap 240 725", "start")]
    public void StageChoiceLoadsTheChosenScene(string tap, string scene)
    {
        Assert.StartsWith("scene: " + scene + "\n", Play("choice", tap));
    }

    /// <summary>
    /// At 80 pixels per unit (400 / 5) from the screen centre at 240, touch 400 means x 2.00, touch
    /// 470 means 2.875 and touch 0 means -3.00; the last two are clamped to ±2.50. Stage 1 covers
    /// 10 × 1/32 ≈ 0.31 in one frame; stage 2 reaches the finger at once.
    /// </summary>
    [Theory]
    [InlineData("stage1", "touch 400 700;wait 1", "2.00")]
    [InlineData("stage1", "touch 400 700", "0.31")]
    [InlineData("stage2", "touch 400 700", "2.00")]
    [InlineData("stage2", "touch 470 700", "2.50")]
    [InlineData("stage1", "touch 0 700;wait 1", "-2.50")]
    public void PaddleGlidesOrSnapsToTheFingerWithinItsLimits(string stage, string commands, string x)
    {
        Assert.Contains("body: Bar at " + x + ",-4.00", Play(stage, commands));
    }

    [Fact]
    public void BallRidesTheBarUntilReleasedAndTheFirstLaunchStartsTheClock()
    {
        // The ball follows the bar to x 2.00 without moving until the finger is lifted; the launch
        // then starts the clock, so Time reads 1 after 32 more frames.
        var held = Play("stage1", "touch 400 700;wait 2");
        Assert.Contains("body: Bullet at 2.00,-3.50 moving 0.00,0.00", held);
        Assert.Contains("text: Time:0 (20)", held);
        Assert.Contains("body: Bullet at 2.00,-3.50 moving 3.54,3.54", Player.Command("release"));
        Assert.Contains("text: Time:1 (20)", Player.Command("wait 1"));
    }

    [Fact]
    public void BallTurnsOffTheBarAndRemovesTheBrickItTouches()
    {
        // Engine.Frame applies no velocity, so the ball keeps its place; after the bar its speed
        // is still 5, since 2.87² + 4.10² ≈ 25.
        var bounced = Play("stage1", "tap 240 300;touch 320 700;wait 1;hit Bullet Bar");
        Assert.Contains("body: Bullet at 0.00,-3.50 moving 2.87,4.10", bounced);
        Assert.Contains("sound: bar", bounced);
        Assert.DoesNotContain("Brick1", Player.Command("hit Bullet Brick1"));
    }

    [Fact]
    public void EachBrickHitAddsItsScoreAndCounts()
    {
        var screen = Play("stage2", "hit Bullet Brick1");
        Assert.Contains("text: Score:300 (20)", screen);
        Assert.Contains("sound: brick", screen);
        Assert.Equal(1, ScoreText.bricksCount);
    }

    [Fact]
    public void WallRemovesTheBallAndTakesOneFromTheCount()
    {
        Assert.DoesNotContain("body: Bullet ", Play("stage1", "enter Bullet Wall"));
        Assert.Equal(0, ScoreText.bulletNumber);
    }

    [Fact]
    public void StageEndsWithTheResultSceneWhenTheHitsReachTheBricks()
    {
        // Three hits of 500 make 1500; the fourth hit matches the four bricks, and the load it
        // requests shows in that same command's print.
        var playing = Play("stage1", "tap 240 300;wait 2;hit Bullet Brick1;hit Bullet Brick2;hit Bullet Brick3");
        Assert.Contains("scene: stage1\ntext: Score:1500 (20)\ntext: Time:2 (20)\n", playing);
        Assert.StartsWith("scene: Result\n", Player.Command("hit Bullet Brick4"));
    }

    [Theory]
    [InlineData("hit Bullet Brick1;hit Bullet Brick2;hit Bullet Brick3;tap 240 775", 500, 2, true)]
    [InlineData("hit Bullet Brick1;tap 240 775", 500, 1, false)]
    [InlineData("hit Bullet Brick1;enter Bullet Wall;tap 240 775", 0, 1, true)]
    public void SpareBallCostsAThousandIsFreeWhenNoneIsLeftAndElseNothing(string commands, int score, int balls, bool added)
    {
        var screen = Play("stage1", commands);
        Assert.Equal(score, ScoreText.score);
        Assert.Equal(balls, ScoreText.bulletNumber);
        Assert.Equal(added, screen.Contains("body: Bullet(Clone) at 0.00,-3.50 moving 0.00,0.00"));
    }

    [Fact]
    public void SpareBallRidesTheBarAndDoesNotLaunchOnTheFrameItAppears()
    {
        // The tap that makes the spare ball cannot launch it; touch 440 means x 2.50, and only the
        // release command sends the ball off.
        Play("stage1", "hit Bullet Brick1;hit Bullet Brick2;tap 240 775");
        Assert.Contains("body: Bullet(Clone) at 0.00,-3.50 moving 0.00,0.00", Player.Command("tap 240 300"));
        Player.Command("touch 440 700");
        Assert.Contains("body: Bullet(Clone) at 2.50,-3.50 moving 0.00,0.00", Player.Command("wait 1"));
        Assert.Contains("body: Bullet(Clone) at 2.50,-3.50 moving 3.54,3.54", Player.Command("release"));
    }

    [Fact]
    public void PauseStopsTheClockAndItsButtonsResumeRestartOrLeave()
    {
        // tap 460 20 loads the stop scene beside the stage, and the clock holds at 1 through two
        // seconds. timeScale must be 1 at the end, or later tests would run with time stopped.
        var paused = Play("stage1", "tap 240 300;wait 1;tap 460 20;wait 2");
        Assert.Contains("scene: stage1 stop\n", paused);
        Assert.Contains("text: Time:1 (20)", paused);
        Assert.StartsWith("scene: stage1\n", Player.Command("tap 240 300"));
        Assert.Contains("text: Time:2 (20)", Player.Command("wait 1"));
        Assert.StartsWith("scene: stage1\ntext: Score:0 (20)\ntext: Time:0 (20)", Play("stage1", "hit Bullet Brick1;tap 460 20;tap 240 400"));
        Assert.StartsWith("scene: start\n", Play("stage1", "tap 460 20;tap 240 500"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ResultAddsBricksBallsAndTimeAndSavesANewBest()
    {
        // 4 × 500 = 2000 for the bricks, 1000 for the one ball left and 240601 for three seconds:
        // 2000 + 1000 + 240601 = 243601, saved under "Stage1".
        var result = Play("stage1", "tap 240 300;wait 3;" + AllBricks);
        Assert.Contains("text: Score:2000 (20)\ntext: Bullets:1  Score:1000 (20)\ntext: Time:3  Score:240601 (20)\n", result);
        Assert.Contains("text: TotalScore:243601 (20)", result);
        Assert.Equal(243601, PlayerPrefs.GetInt("Stage1"));
    }

    [Theory]
    [InlineData(243600, 243601)]
    [InlineData(243602, 243602)]
    public void ResultReplacesTheStoredBestOnlyWhenStrictlyAbove(int stored, int kept)
    {
        // 243600 is below the new 243601 and is replaced; 243602 is above it and stays.
        PlayerPrefs.SetInt("Stage1", stored);
        Play("stage1", "tap 240 300;wait 3;" + AllBricks);
        Assert.Equal(kept, PlayerPrefs.GetInt("Stage1"));
    }

    [Fact]
    public void ResultButtonsReplayTheStageJustPlayedOrGoBack()
    {
        var stage2 = "tap 240 300;" + AllBricks + ";hit Bullet Brick5;hit Bullet Brick6;";
        Assert.StartsWith("scene: stage2\n", Play("stage2", stage2 + "tap 240 600"));
        Assert.StartsWith("scene: start\n", Play("stage2", stage2 + "tap 240 675"));
    }

    [Fact]
    public void HighScoresShowEachStagesBestOrZeroAndGoBack()
    {
        PlayerPrefs.SetInt("Stage1", 1234);
        var screen = Play("Highscore", string.Empty);
        Assert.Contains("text: Highscore (20)\ntext: Stage1: 1234 (20)\ntext: Stage2: 0 (20)\n", screen);
        Assert.StartsWith("scene: start\n", Player.Command("tap 240 725"));
    }

    [Fact]
    public void BackKeyQuitsTheGame()
    {
        // back holds Escape for one frame; once a script quits, Command prints nothing.
        Assert.Equal(string.Empty, Play("start", "back"));
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void UnknownCommandOrObjectPrintsOneErrorAndChangesNothing()
    {
        Play("stage1", "touch 400 700");
        Assert.Equal("error: unknown command or object: hit Bullet Brick9\n", Player.Command("hit Bullet Brick9"));
        Assert.StartsWith("error:", Player.Command("jump"));
        // wait 0 runs no frame, so the bar's 0.31 comes from the touch alone: the two failed
        // commands ran none.
        Assert.Contains("body: Bar at 0.31,-4.00", Player.Command("wait 0"));
    }
}
