/*
 * Runs Example.Main with each input line as one frame and checks what it prints: the time, spin
 * and effector speed for each frame, and the effect, sound and scene-reload lines the scripts
 * write.
 */
using System;
using System.IO;
using Xunit;

public class Tests
{
    /// <summary>
    /// Both console streams are redirected before Main runs, because Main reads frames from
    /// Console.In and writes everything to Console.Out; Main returns once the input runs out.
    /// </summary>
    static string Run(string input)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Example.Main();
        return output.ToString();
    }

    [Fact]
    public void Ride() => Assert.EndsWith("0.1s spin 1 speed 20\n0.2s spin 0 speed 20\n0.3s spin 1 speed 30\n0.4s spin 1 speed 20\n",
        Run("LeftArrow\nRightArrow\nLeftArrow RightArrow UpArrow\n\n"));

    [Fact]
    public void Snow() => Assert.Contains("snowFlakes plays\nslide sounds\nsnowFlakes stops\nslide pauses\n0.1s", Run("land jump"));

    [Fact]
    public void Crash() => Assert.Equal("scene 0 loads\nblood plays\nYOU DIED !\ndeath sounds\n0.1s spin 0 speed 0\n0.2s spin 0 speed 0\n"
        + "0.3s spin 0 speed 0\n0.4s spin 0 speed 0\nscene 0 loads\n0.5s spin 0 speed 0\n", Run("crash\ncrash LeftArrow UpArrow\n\n\n\n"));

    [Fact]
    public void Finish()
    {
        var output = Run("finish\n\n\n\n\n\n\n\n\n\n");
        Assert.StartsWith("scene 0 loads\nfinishEffect plays\nWellDone !\nfinish sounds\n0.1s", output);
        // The last line comes from the objects rebuilt by the reload that happens after 0.9s.
        Assert.EndsWith("0.9s spin 0 speed 20\nscene 0 loads\n1s spin 0 speed 0\n", output);
    }
}
