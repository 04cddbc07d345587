/*
 * Drives the game through Game.Run and checks the printed object list; the constructor queues a
 * fresh Main scene, which is built only when the test's first line runs a frame.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Matches the end of the output: a hidden renderer, the Player at y -5.00 with any x, then a
    /// score of 0.
    /// </summary>
    const string RoundStart = @"hidden\nPlayer \(-?\d\.\d\d, -5\.00\)\n.* Score = 0\n$";

    public GameTests() => Game.Open();

    /// <summary>
    /// Only the last line's output is returned; earlier lines just advance the game.
    /// </summary>
    static string Play(params string[] lines) => lines.Aggregate("", (_, line) => Game.Run(line));

    [Fact]
    public void RoundStarts()
    {
        Assert.Matches(RoundStart, Play("1"));
    }

    [Fact]
    public void EnemyPairsCross()
    {
        Assert.EndsWith("0\nCube (-2.83, 0.00)\nCube2 (2.83, 2.50)\nCube (-7.08, 0.00)\nCube2 (7.08, 2.50)\n", Play("113"));
    }

    [Fact]
    public void PlayerTurnsMovesAndWraps()
    {
        Play("1");
        // Setting x after the first frame has built the scene fixes the player's start.
        SceneManager.objects.Single(o => o.name == "Player").transform.position.x = 0.11f;
        Assert.Contains("Player (-0.89, -5.00)", Play("90 Horizontal=1", "60 Fire1"));
        Assert.Contains("Player (-0.88, -5.00)", Play("960 Fire1", "60"));
    }

    [Fact]
    public void EdgesScore()
    {
        Assert.Contains(" 5.00)\nScore (0.00, 0.00) Score = -1", Play("1", "180 Horizontal=1", "1 Fire1"));
        Assert.Contains(" -5.00)\nScore (0.00, 0.00) Score = 0", Play("180 Horizontal=1", "1 Fire1"));
    }

    [Fact]
    public void EnemyEndsTheGame()
    {
        Assert.Contains("shown\nScore", Play("400 Fire1"));
        Assert.Equal(3, Play("51").Split("Cube (").Length - 1);
    }

    [Fact]
    public void EscapeRestarts()
    {
        Assert.Matches("shown\nScore .* -1", Play("180 Horizontal=1", "1 Fire1", "400 Fire1"));
        Assert.Matches(RoundStart, Play("1 Escape", "1"));
    }
}
