/*
 * Uses two counting subclasses to check that a manager with a one-second interval runs its update
 * once after the interval passes, and that one keeping the default interval never does.
 */
using System.Threading;
using PlatformTools.Core;
using Xunit;

public class TimeBalancedManagerTests
{
    private class Counter : TimeBalancedManager
    {
        public int Updates;

        protected override void OnTimeUpdate() => Updates++;
    }

    private class EverySecond : Counter
    {
        protected override int UpdateTimeInSeconds => 1;
    }

    [Fact]
    public void UpdatesOncePerIntervalAndNeverWithTheDefault()
    {
        var timed = new EverySecond();
        var off = new Counter();
        timed.Update();
        Assert.Equal(0, timed.Updates);

        Thread.Sleep(1100);
        timed.Update();
        // A second call in the same interval adds nothing.
        timed.Update();
        off.Update();
        Assert.Equal(1, timed.Updates);
        Assert.Equal(0, off.Updates);
    }
}
