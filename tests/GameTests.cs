/*
 * Each case rebuilds the scene, runs the '|'-separated frames in order and checks that the last
 * frame's state line contains the expected fragment; an empty frame presses nothing and only lets
 * time pass.
 */
using Xunit;

public class GameTests
{
    /// <summary>
    /// Its pipes split into empty frames, so time passes between the events on either side of it.
    /// </summary>
    const string Cooldown = "||||||||||||||||||||||||";

    [Theory]
    [InlineData("A|", "(-0.60, 0.00, 0.00) facing -1 running False")]
    [InlineData("|Space||||", "(0.00, 0.11, 0.00)")]
    [InlineData("|Space|Space", "1.81, 0.00) facing 1 running False [Jump]")]
    [InlineData("B", "[Dance]")]
    [InlineData("S", "[] black platforms False True")]
    [InlineData("Enemy|Enemy", "lives 2")]
    [InlineData("D|Enemy|BottomLimit|D", "(0.60, 0.00, 0.00)")]
    [InlineData("Enemy" + Cooldown + "Enemy" + Cooldown + "BottomLimit" + Cooldown + "S", "white platforms True False lives 0 game over")]
    public void Job(string frames, string expected)
    {
        Program.BuildScene();
        string state = "";
        foreach (string frame in frames.Split('|'))
        {
            state = Program.Frame(frame);
        }
        Assert.Contains(expected, state);
    }
}
