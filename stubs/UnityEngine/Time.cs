// Stand-in for the Unity engine's clock, which these machines lack: Time.time counts the
// seconds since it was first read.
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>
    /// Stands in for the engine's clock.
    /// </summary>
    public static class Time
    {
        private static readonly Stopwatch _clock = Stopwatch.StartNew();

        public static float time => (float)_clock.Elapsed.TotalSeconds;
    }
}
