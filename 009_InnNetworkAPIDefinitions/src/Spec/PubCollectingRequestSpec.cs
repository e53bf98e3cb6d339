/*
 * Collecting request with five fixed item and count pairs and two lists, ItemID and Number, which
 * stay null until assigned. Nothing here keeps the lists in step with the pairs.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec
{
    public class PubCollectingRequestSpec
    {
        public int UniqueID;
        public int ItemID_01;
        public int Num_01;
        public int ItemID_02;
        public int Num_02;
        public int ItemID_03;
        public int Num_03;
        public int ItemID_04;
        public int Num_04;
        public int ItemID_05;
        public int Num_05;
        public List<int> ItemID;
        public List<int> Number;
    }
}
