/*
 * Picks items at random in proportion to integer weights by storing, for each item, the running
 * total of all weights up to it. Add, Concat and Remove each keep those running totals and
 * sumOfProbs consistent. A draw takes a number in [0, sumOfProbs) and searches for the item whose
 * range contains it. With weights 3 and 1, probList is [3,4], so draws 0–2 give the first item and
 * 3 gives the second.
 */
using gartaVel.Engine.Log;
using System;
using System.Collections.Generic;

namespace gartaVel.Engine.Gacha
{
    public class GachaTable<T>: IGachaTable<T>
    {
        private Random random;
        public bool IsEmpty 
        { 
            get 
            {
                return itemList.Count == 0;
            }
        }
        
        /// <summary>
        /// itemList and probList stay the same length, probList[i] is the sum of the frequencies of
        /// items 0..i, and its last entry equals sumOfProbs.
        /// </summary>
        private List<T>         itemList = new List<T>();
        private List<int>       probList = new List<int>();
        private int             sumOfProbs = 0;

        public GachaTable(Random random)
        {
            this.random = random;
        }

        public void AddItem(T item, int frequency)
        {
            // Rejecting non-positive weights keeps probList strictly increasing, which the search
            // relies on.
            if (frequency <= 0)
            {
                LoggerLT.Warning("GachaTable.AddItem() failed. Item frequency is not bigger than zero. T:" + typeof(T).ToString());
                return;
            }

            itemList.Add(item);
            sumOfProbs += frequency;
            probList.Add(sumOfProbs);
        }

        /// <summary>
        /// 같은 확률을 갖는 아이템을 리스트로 입력합니다.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="frequency"></param>
        public void AddSameFrequencyItemList(List<T> items, int frequency)
        {
            // The frequency is checked once, and each item in the list then gets that same weight.
            if (frequency <= 0)
            {
                LoggerLT.Warning("GachaTable.AddSameFrequencyItemList() failed. Item frequency is not bigger than zero.");
                return;
            }

            for(int i = 0, iend = items.Count; i< iend;++i)
            {
                T item = items[i];
                itemList.Add(item);
                sumOfProbs += frequency;
                probList.Add(sumOfProbs);
            }

        }
        /// <summary>
        /// 같은 확률을 갖는 아이템을 배열로 입력합니다.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="frequency"></param>
        public void AddSameFrequencyItemList(T[] items, int frequency)
        {
            if (frequency <= 0)
            {
                LoggerLT.Warning("GachaTable.AddSameFrequencyItemList() failed. Item frequency is not bigger than zero.");
                return;
            }

            for (int i = 0, iend = items.Length; i < iend; ++i)
            {
                T item = items[i];
                itemList.Add(item);
                sumOfProbs += frequency;
                probList.Add(sumOfProbs);
            }
        }

        public void Concat(GachaTable<T> otherTable)
        {
            itemList.AddRange(otherTable.itemList);

            for (int i = 0; i < otherTable.probList.Count; ++i)
            {
                // The other table's totals are shifted by this table's current sum, so with a sum
                // of 4 and other totals [2,5] this appends [6,9].
                probList.Add(otherTable.probList[i] + sumOfProbs);
            }

            // This must run after the loop, because the loop reads the old sum.
            sumOfProbs += otherTable.sumOfProbs;
        }

        public void RemoveItem(T item)
        {
            // Only the first matching item is removed.
            int index = itemList.IndexOf(item);

            if (index != -1)
            {
                // The weight is recovered as the difference between neighbouring totals: removing
                // index 1 from [3,4,6] gives weight 1 and leaves [3,5].
                int itemFrequency = probList[index] - (index == 0 ? 0 : probList[index - 1]);
                itemList.RemoveAt(index);
                probList.RemoveAt(index);

                for (int i = index; i < probList.Count; ++i)
                {
                    probList[i] = probList[i] - itemFrequency;
                }

                sumOfProbs -= itemFrequency;
            }
        }

        public T SelectRandomItem()
        {
            // On an empty table sumOfProbs is 0, and the modulo throws DivideByZeroException.
            int rand = random.Next() % sumOfProbs;
            int index = FindIndexOfProb(rand, 0, probList.Count - 1);
            return itemList[index];
        }

        public List<T> GetItemList()
        {
            return itemList;
        }

        /// <summary>
        /// When val is below probList[mid] and above the previous total, or mid is the first index,
        /// mid is returned; otherwise the search continues in the left or right half.
        /// </summary>
        public int FindIndexOfProb(int val, int start, int last)
        {
            int mid = ((last - start) / 2) + start;
            if (val < probList[mid])
            {
                if (start == mid || val > probList[mid - 1])
                {
                    return mid;
                }
                else
                {
                    return FindIndexOfProb(val, start, mid - 1);
                }
            }
            else
            {
                return FindIndexOfProb(val, mid + 1, last);
            }
        }
               
    }
}
