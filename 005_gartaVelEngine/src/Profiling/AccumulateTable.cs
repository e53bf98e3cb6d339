/*
 * Running statistics for one profiling key: each Accumulate call adds a sample in milliseconds and
 * updates total, count, mean, max and min under a lock on the table.
 */
using System;

namespace gartaVel.Engine.Profiling
{
    public class AccumulateTable
    {
        public string Key { get; private set; }
        public float Average { get; private set; }
        public float Max { get; private set; }
        public float Min { get; private set; }
        public float Total { get; private set; }
        public int Count { get; private set; }

        public AccumulateTable(string key)
        {
            this.Key = key;
            this.Average = 0;
            // Max and Min start at the int extremes so the first sample replaces both; e.g. after
            // samples 4 and 2, Max is 4, Min is 2 and Average is 3.
            this.Max = int.MinValue;
            this.Min = int.MaxValue;
            this.Total = 0;
            this.Count = 0;
        }

        public void Accumulate(float totalMilisecond)
        {
            lock (this)
            {
                this.Total += totalMilisecond;
                this.Count += 1;
                this.Average = this.Total / this.Count;
                this.Max = Math.Max(this.Max, totalMilisecond);
                this.Min = Math.Min(this.Min, totalMilisecond);
            }
        }
    }
}
