/*
 * Drives the game through Program.Load and Program.Run as typed commands, then checks level
 * numbers, which objects are active, velocities and sound counts in the engine's shared static
 * state. Load clears all objects at the start of each test, but static values such as
 * Application.quitCalled, the frame clock and CharCont.ground carry over from earlier tests.
 */
using UnityEngine;
using Xunit;
using static Program;
using static UnityEngine.GameObject;

public class GameTests
{
    /// <summary>
    /// Find here is GameObject.Find, not Program's, so it gives null instead of throwing, which
    /// lets Assert.Null check that an object is inactive or gone.
    /// </summary>
    static float Rise(string name) => Find(name).GetComponent<Rigidbody2D>().velocity.y;

    static int Plays(string name) => Find(name).GetComponent<AudioSource>().plays;

    [Fact]
    public void StartAndExit()
    {
        Load(0);
        Run("click Start");
        Assert.Equal(3, Application.loadedLevel);
        Load(0);
        Run("click Exit");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void Cutscene()
    {
        Load(3);
        Run("wait 120");
        Assert.Null(Find("a"));
        Assert.Null(Find("b"));
        Assert.NotNull(Find("c"));
        // 120 + 179 frames at 1/60 s leave the cutscene still loaded; the 300th frame, five
        // seconds in, switches to level 1.
        Run("wait 179");
        Assert.Equal(3, Application.loadedLevel);
        Run("wait 1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void JumpAndSpace()
    {
        Load(1);
        Run("click Jump");
        Run("click Jump");
        Run("press Space");
        Run("wait 95");
        Assert.Equal(16, Rise("Player"), 1e-4);
        Assert.Equal(2, Plays("JumpSound"));
        Assert.Null(Find("Jump"));
        Run("wait 1");
        Assert.NotNull(Find("Jump"));
    }

    [Fact]
    public void ThrowAndA()
    {
        Load(1);
        Run("wait 100");
        Run("click Throw");
        Run("click Jump");
        Run("click Throw");
        Assert.Equal(0.01, Rise("PlayerB"), 1e-4);
        Assert.Null(Find("Throw"));
        Run("wait 97");
        Assert.Null(Find("Jump"));
        Run("press A 10");
        Assert.Equal(0.05, Rise("PlayerB"), 1e-4);
        Assert.Equal(11, Plays("JumpSound"));
    }

    [Fact]
    public void ZAndFinish()
    {
        Load(1);
        Run("press Z");
        Assert.Equal(4, Application.loadedLevel);
        Run("touch Finish Player");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void ObstacleRetryAndHome()
    {
        Load(1);
        Run("touch Obstacle Player");
        Assert.Null(Find("Player"));
        Assert.Null(Find("PlayerB"));
        Assert.Equal(1, Plays("DieSound"));
        // One particle clone appears at the starting x of each player, 0 and -1.
        Assert.Equal(new[] { 0f, -1f }, Engine.objects.FindAll(o => o.name == "Particles(Clone)").ConvertAll(o => o.transform.position.x));
        Run("click Retry");
        Assert.Null(Find("Panel"));
        Run("touch Obstacle Player");
        Assert.NotNull(Find("Panel"));
        Run("click Home");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Scrolling()
    {
        Load(1);
        Run("wait 101");
        float before = Find("Obstacle").transform.position.x;
        Run("wait 1");
        // Expects the next step to equal the mean step of the first 101 frames from x 5, plus 0.2
        // × deltaTime.
        Assert.Equal((before - 5) / 101 + 0.2 * Time.deltaTime, Find("Obstacle").transform.position.x - before, 1e-5);
    }

    [Fact]
    public void BridgeAndGround()
    {
        Load(1);
        Run("touch Player Bridge");
        Assert.False(Find("Bridge").GetComponent<Collider2D>().isTrigger);
        Assert.False(CharCont.ground);
        Run("touch Player floor");
        Assert.True(CharCont.ground);
        Run("touch Player Bridge");
        // ground is static, so its value survives reloading the level.
        Load(1);
        Assert.True(CharCont.ground);
    }
}
