/*
 * Returns one accumulator per name and creates it on the first request; the lock on the holder
 * stops concurrent callers asking for a new name from creating two accumulators or throwing on
 * Add.
 */
using System.Collections.Generic;

namespace gartaVel.Engine.Profiling
{
    public class ProfileAccumulatorHolder
    {
        Dictionary<string, ProfileAccumulator> holder = new Dictionary<string, ProfileAccumulator>();

        public ProfileAccumulator GetProfileAccumulator(string accumulatorName)
        {
            lock (this)
            {
                holder.TryGetValue(accumulatorName, out ProfileAccumulator accumulator);
                if (accumulator == null)
                {
                    accumulator = new ProfileAccumulator(accumulatorName);
                    holder.Add(accumulatorName, accumulator);
                    holder.TryGetValue(accumulatorName, out accumulator);
                }
                return accumulator;
            }
        }
    }
}
