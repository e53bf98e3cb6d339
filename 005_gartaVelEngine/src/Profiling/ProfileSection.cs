/*
 * Times a block of code: construction starts a stopwatch, and Dispose stops it and adds the
 * elapsed milliseconds under Key to the chosen accumulator (Default when none is given), so a
 * using block records one sample.
 */
using System;
using System.Diagnostics;

namespace gartaVel.Engine.Profiling
{
    public class ProfileSection : IDisposable
    {
        public ProfileAccumulator ProfileAccumulator { get; private set; }
        public string Key { get; private set; }
        public float TotalMilliseconds
        {
            get
            {
                // While the section is running this reads the live elapsed time, and after Dispose
                // it reads the stopped total.
                return (float)this.stopWatch.Elapsed.TotalMilliseconds;
            }
        }
        Stopwatch stopWatch;
        public ProfileSection(string key)
        {
            this.Key = key;
            this.stopWatch = Stopwatch.StartNew();
            this.ProfileAccumulator = ProfileAccumulator.Default;
        }
        public ProfileSection(string key, ProfileAccumulator profileAccumulator)
        {
            this.Key = key;
            this.stopWatch = Stopwatch.StartNew();
            this.ProfileAccumulator = profileAccumulator;
        }
        public void Dispose()
        {
            this.stopWatch.Stop();
            this.ProfileAccumulator.Accumulate(this.Key, this.TotalMilliseconds);
            GC.SuppressFinalize(this);
        }
    }

}
