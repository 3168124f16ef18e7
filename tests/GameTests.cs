/*
 * Tests drive the game only through Program.Play lines, as the console would, and read back either
 * the returned screen line or objects found by name. Each test instance restarts the engine and
 * sends "play", so it begins in a freshly built main game, though Time.time is never reset and
 * keeps counting across tests. Near turns a facing angle plus distances ahead and to the right
 * into the expected point.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests, which share the engine's state, run one after another.
public class GameTests
{
    public GameTests()
    {
        Program.Start();
        Program.Play("play");
    }

    static string Play(params string[] lines) => lines.Aggregate("", (_, line) => Program.Play(line));

    static Transform At(string name) => GameObject.Find(name).transform;

    /// <summary>
    /// Counts listed objects named Bullet; the prefab is never listed, so only fired copies count.
    /// </summary>
    static int Bullets() => SceneManager.objects.Count(o => o.name == "Bullet");

    // Asserts that actual lies ahead and right of from, seen facing the given degrees.
    static void Near(Vector3 from, double degrees, double ahead, double right, Vector3 actual)
    {
        // Facing 0 is up, so ahead adds to y and right to x; at 180 both flip, and 1 ahead of
        // (0,4) gives (0,3).
        double a = degrees * Math.PI / 180;
        Assert.Equal(from.x - ahead * Math.Sin(a) + right * Math.Cos(a), actual.x, 3);
        Assert.Equal(from.y + ahead * Math.Cos(a) + right * Math.Sin(a), actual.y, 3);
    }

    [Fact]
    public void PlayLoadsTheMainGame()
    {
        Program.Start();
        Assert.StartsWith("menu t=", Play(""));
        Assert.StartsWith("main game t=", Play("play"));
    }

    [Theory]
    [InlineData("Player1", "Horizontal", "Vertical", "Rotation1", 0)]
    [InlineData("Player2", "Horizantal2", "Vertical2", "Rotation2", 180)]
    public void PlayerMovesAndTurnsInItsOwnFacing(string player, string horizontal, string vertical, string rotation, float facing)
    {
        var start = At(player).position;
        // Ten frames at 90 degrees a second turn the player 45; two frames at speed 5 then move it
        // 0.5.
        Play("10 " + rotation + "=1");
        Assert.Equal(facing + 45, At(player).rotation.angle, 3);
        Play("2 " + vertical + "=1");
        Near(start, facing + 45, 0.5, 0, At(player).position);
        Play("2 " + horizontal + "=1");
        Near(start, facing + 45, 0.5, 0.5, At(player).position);
    }

    [Theory]
    [InlineData("Player1", "Rotation1", "tab", 0)]
    [InlineData("Player2", "Rotation2", "return", 180)]
    public void PlayerFiresAlongItsFacing(string player, string rotation, string key, float facing)
    {
        Play("10 " + rotation + "=1", key);
        // The bullet spawns one unit ahead, and its first frame at speed 10 adds 0.5, hence 1.5.
        Near(At(player).position, facing + 45, 1.5, 0, At("Bullet").position);
    }

    [Fact]
    public void HitRemovesTheBulletAndCostsALife()
    {
        // The bullet starts at y -3 and gains 0.5 a frame, so on its 13th frame it is at 3.5,
        // within 0.6 of Player2 at y 4.
        Assert.EndsWith("Lives of 1:3 | Lives of 2:2", Play("tab", "13"));
        Assert.Null(GameObject.Find("Bullet"));
    }

    [Fact]
    public void WallRemovesABulletThatMissed()
    {
        // Turned 90 degrees, Player1 fires left; 20 frames carry the bullet 10 units, past the
        // left wall's edge at x -8.9.
        Play("20 Rotation1=1", "tab");
        Assert.NotNull(GameObject.Find("Bullet"));
        Play("20");
        Assert.Null(GameObject.Find("Bullet"));
    }

    [Theory]
    [InlineData("tab", "Player2", "1", "Horizantal2")]
    [InlineData("return", "Player1", "2", "Horizontal")]
    public void LosingTheLastLifeEndsTheGame(string key, string loser, string winner, string axis)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        GameObject.Find("Player1").GetComponent<Gun>().firerate = GameObject.Find("Player2").GetComponent<Gun2>().firerate = 0;
        var screen = Play(key, "13", "10 " + axis + "=1 " + key, "20 " + axis + "=-1 " + key);
        Assert.Null(GameObject.Find(loser));
        Assert.EndsWith("Winner is player " + winner, screen);
        Assert.Equal(loser == "Player2" ? "1" + Environment.NewLine : "", log.ToString());
    }

    [Fact]
    public void RestartReloadsTheMainGame()
    {
        // Each shot hits Player2, and three take all its lives, so GameOver is active and the next
        // "restart" reaches Restart.
        Play("tab", "20", "tab", "20", "tab", "20");
        Play("restart");
        Assert.Matches("^main game .*Player2.* Lives of 1:3 \\| Lives of 2:3$", Play(""));
    }

    [Fact]
    public void BackgroundScrollsAndLoops()
    {
        Play("");
        // One frame moves the background 0.25; 75 more would reach -19 without looping, so 18.87
        // shows it wrapped.
        Assert.Equal(-0.25, At("Background").position.x, 3);
        Play("75");
        Assert.Equal(18.87, At("Background").position.x, 3);
    }

    [Fact]
    public void HoldingTheKeyFiresOncePerFireRate()
    {
        Play("10 tab");
        Assert.Equal(1, Bullets());
        Play("2 tab");
        Assert.Equal(2, Bullets());
    }

    [Fact]
    public void MistakesAreHarmless()
    {
        Play("tab", "20", "restart", "play", "10 Vertical=-1");
        Assert.NotNull(GameObject.Find("Player1"));
        Assert.EndsWith("Lives of 1:3 | Lives of 2:2", Play(""));
    }

    [Fact]
    public void BulletsPassEachOther()
    {
        Assert.EndsWith("Lives of 1:2 | Lives of 2:2", Play("tab return", "20"));
    }
}
