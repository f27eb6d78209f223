/*
 * Runs Example.Main with the given steps, catching its console output in a StringWriter. The tests
 * then look for substrings giving the arms' position, scale and angle, and the lock's position,
 * after normal and ultimate steps.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests
{
    private static string Run(params string[] steps)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Example.Main(steps);
        return output.ToString();
    }

    [Fact]
    public void ArmsStretchAndTurnTowardTheBlockAndToTheFarCornerAtPrepStage()
    {
        string output = Run("6,14", "0,0");
        // The trailing space makes sure 180 is the whole angle and not the start of a longer
        // number.
        Assert.Contains("6,14: left 4,18 7.07 188.13 right 6,18 7 180 ", output);
        Assert.Contains("0,0: left 4,18 10.44 196.7 right 6,18 10.2 191.31 ", output);
    }

    [Fact]
    public void LockGoesOntoTheBlockHomeFromABorderAndToThePointer()
    {
        string output = Run("6,14", "0,14", "u2,3");
        Assert.Contains("lock 6,14", output);
        Assert.Contains("lock 5,0", output);
        Assert.Contains("lock 2,3", output);
    }
}
