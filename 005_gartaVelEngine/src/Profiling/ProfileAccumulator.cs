/*
 * Groups AccumulateTable entries by key for one named accumulator. The static holder hands out
 * accumulators by name, and Default is the one named "Default", created when the class is first
 * used. Disposed ProfileSections feed Accumulate, which creates a table the first time it sees a
 * key; GetResult snapshots the tables and Clear drops them.
 */
using System.Collections.Generic;
using System.Linq;

namespace gartaVel.Engine.Profiling
{
    public class ProfileAccumulator
    {
        public static ProfileAccumulator Default { get; private set; }

        public static ProfileAccumulatorHolder Accumulators { get; private set; }

        public string Name { get; private set; }

        static ProfileAccumulator()
        {
            ProfileAccumulator.Accumulators = new ProfileAccumulatorHolder();
            ProfileAccumulator.Default = ProfileAccumulator.Accumulators.GetProfileAccumulator("Default");
        }

        Dictionary<string, AccumulateTable> accumulateTableDictionary = new Dictionary<string, AccumulateTable>();
        public ProfileAccumulator(string name)
        {
            this.Name = name;
        }
        public void Accumulate(string key, float totalMillisecond)
        {
            // Find-or-create and the table update share one dictionary lock, so two threads
            // reporting a new key cannot both add it, which would throw on the duplicate Add.
            lock (accumulateTableDictionary)
            {
                accumulateTableDictionary.TryGetValue(key, out AccumulateTable accumTable);
                if (accumTable == null)
                {
                    accumTable = new AccumulateTable(key);
                    accumulateTableDictionary.Add(key, accumTable);
                    accumulateTableDictionary.TryGetValue(key, out accumTable);
                }
                accumTable.Accumulate(totalMillisecond);
            }
        }
        public ProfileSection CreateProfileSection(string key)
        {
            return new ProfileSection(key, this);
        }

        /// <summary>
        /// Clear and GetResult take the lock that Accumulate uses.
        /// </summary>
        public void Clear()
        {
            lock (accumulateTableDictionary)
            {
                this.accumulateTableDictionary.Clear();
            }
        }

        public AccumulateTable[] GetResult()
        {
            lock (accumulateTableDictionary)
            {
                // The array is a copy, but the table objects in it are the live ones; later
                // Accumulate calls still change them, while Clear only detaches them from this
                // accumulator.
                return this.accumulateTableDictionary.Select(r => r.Value).ToArray();
            }
        }
    }

}
