/*
 * Drives the game through Program.Run the way the console host does, then checks the scripts'
 * fields and which objects are active. Every test starts by loading a scene, because Engine,
 * Input, Time and SceneManager hold their state in static fields shared by all tests. The
 * constructor resets the static values that an earlier test may have changed: the build delegate,
 * the time scale and the quit flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so these resets run before every test.
    /// </summary>
    public GameTests()
    {
        SceneManager.build = Build;
        Time.timeScale = 1f;
        Application.hasQuit = false;
    }

    static Telephone Telephone() => Find("GameController").GetComponent<Telephone>();
    static Player Player() => Find("Player").GetComponent<Player>();

    [Fact]
    public void WireBroughtToTheRingingPanelAnswersTheCall()
    {
        Run("load GameBase");
        Run("wait 3");
        int ringing = Telephone().destiny;
        Run("key LeftArrow");
        Assert.False(Find("GameOver").activeSelf);
        // ringing % 3 + 1 always picks a panel other than the ringing one: for destiny 3 it
        // touches Panel1, for destiny 1 it touches Panel2.
        Run("touch Panel" + (ringing % 3 + 1));
        Run("key UpArrow");
        Run("touch Panel" + ringing);
        Assert.True(Telephone().atendeu);
        Assert.Equal(1, Player().points);
        Assert.False(Find("Pisca" + ringing).activeSelf);
        Assert.Equal("1", Find("GameOver").GetComponent<Text>().text);
    }

    [Fact]
    public void StepsPastTheWireLengthEndTheGame()
    {
        Run("load GameBase");
        // Panel1 was built with comp 2. The test expects the second step to be allowed and the
        // third to end the game.
        Run("touch Panel1");
        Run("key UpArrow");
        Run("key RightArrow");
        Assert.False(Find("GameOver").activeSelf);
        Run("key DownArrow");
        Assert.True(Find("GameOver").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Player lost = Player();
        Run("click RestartGame");
        Assert.Equal(1f, Time.timeScale);
        Assert.NotSame(lost, Player());
    }

    [Fact]
    public void MissedCallCutsTheWire()
    {
        Run("load GameBase");
        Run("touch Panel3");
        Run("wait 10");
        Assert.Equal(0f, Player().compFio);
    }

    [Fact]
    public void IntroOpensTheMenuAfter168Seconds()
    {
        Run("load Intro");
        // 167 seconds is not yet enough to leave the Intro, but 169 in total is.
        Assert.StartsWith("Intro:", Run("wait 167"));
        Assert.StartsWith("Menu:", Run("wait 2"));
    }

    [Fact]
    public void MenuButtons()
    {
        Run("load Menu");
        Assert.StartsWith("Tutorial:", Run("click PlayGame"));
        Run("load Menu");
        Assert.StartsWith("Credits:", Run("click Credits"));
        Run("load Menu");
        Run("click Quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void EscapePausesThenRestarts()
    {
        Run("load GameBase");
        Run("key Escape");
        Assert.StartsWith("Menu:", Run("click LoadMenu"));
        Run("load GameBase");
        Player first = Player();
        Run("key Escape");
        Assert.True(Find("Pause").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Run("key Escape");
        Assert.NotSame(first, Player());
        Assert.Equal(1f, Time.timeScale);
        Assert.False(PauseMenu.GameIsPaused);
        Run("click QuitGame");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void LastRingShowsTheWinScreen()
    {
        Run("load GameBase");
        // timeMin and timeMax are set only 0.004 apart after loading, so any value drawn between
        // them hardly varies.
        Telephone().timeMax = Telephone().timeMin + 0.004f;
        Run("wait 7");
        Assert.True(Find("Win").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Telephone().GetComponent<AudioSource>().mute);
        Assert.True(Player().GetComponent<AudioSource>().mute);
        Assert.StartsWith("Menu:", Run("click GoToMenu"));
        Assert.Equal(1f, Time.timeScale);
    }
}
